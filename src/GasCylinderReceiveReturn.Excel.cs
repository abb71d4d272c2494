/*
 * Builds an .xls report from the form's grid contents and opens it in whatever program is
 * associated with that file type. Two click handlers follow the same path. Each reads the company
 * heading lines from the database through the shared command cmdT, writes a header block in rows 1
 * to 9 and copies the grid rows flagged "Y" from row 10 down. It then adds a signatory line, saves
 * to a fixed file name under the configured printingMedia folder and launches that file. The first
 * handler exports g1 with a grand-total row read from g2's column header texts; the second exports
 * g3 with no totals. Both save under the same name, so each export replaces the last file.
 */
#region Using Directive
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Configuration;
using System.Globalization;
using System.Diagnostics;
#endregion

namespace Welsaren {
    public partial class GasCylinderReceiveReturn : Form {

        /// <summary>
        /// Exports the receipt grid g1. Only rows whose cell 5 holds "Y" are copied, and the serial
        /// number counts only those rows. k still advances for every grid row, so a skipped row
        /// leaves a blank sheet row: if rows 0 and 2 are flagged, they land on sheet rows 10 and 12
        /// with S# 1 and 2.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e) {
            int i = 0, j = 0, k = 0, count = 0, colCount;
            string strMessage = "", printingMedia = "", CompanyName = "";
            string CompanyDetails = "";
            string CompanyDetails2 = "";
            string reportTitle = "";
            string strSQL;
            reportTitle = "Empty Cylinder Receipt [ECR I]";

            ExcelLibrary.ExcelDocument workbook = new ExcelLibrary.ExcelDocument();
            DataGridViewRow dr;

            Font header = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            Font colHeaderTitle = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            Font headerTitle = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
            int sno;

            try {
                // Both halves of the UNION return key/value pairs, so registryTable must yield two
                // columns for select * to combine with the first select. The loop below matches
                // column 0 against known keys and keeps column 1; any other key is read and
                // ignored.
                strSQL = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf')";
                cmdT.CommandText = strSQL;
                SqlDataReader reader = cmdT.ExecuteReader();
                while (reader.Read()) {
                    if (reader[0].ToString().Equals("companyName")) {
                        CompanyName = reader[1].ToString();
                    } else if (reader[0].ToString().Equals("secondLine")) {
                        CompanyDetails = reader[1].ToString();
                    } else if (reader[0].ToString().Equals("thirdLine")) {
                        CompanyDetails2 = reader[1].ToString();
                    } else if (reader[0].ToString().Equals("showBorderInLogoPdf")) {
                        reader[1].ToString();
                    }
                }
                // The reader is closed before anything else can use cmdT's connection, since a
                // SqlConnection normally allows only one open reader at a time.
                reader.Close();

                // printingMedia comes from the application config, not from the registryTable row
                // read above. It is prefixed to the file name by plain concatenation, so a folder
                // value without a trailing separator merges with the name: "D:\Out" gives
                // "D:\OutCylinder_Report.xls".
                printingMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                // count is one less than RowCount, so the grid's last row is never visited: with
                // RowCount 6, rows 0 to 4 are exported.
                count = g1.RowCount - 1;
                // colCount bounds the header styling loop (j < colCount) and the footer styling
                // loop (j <= colCount, one column further).
                colCount = g1.ColumnCount - 2;

                // The workbook author is the text of the first status strip item on the parent
                // MainForm; if the parent is missing or of another type, the exception goes to the
                // outer catch.
                workbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                // Text is encoded with the machine culture's ANSI code page, so non-ASCII company
                // names keep the system's single-byte encoding.
                workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

                // Only columns 0 to 5, 9 and 10 get explicit widths; the others keep the library
                // default.
                workbook.ColumnWidth(0, 50);
                workbook.ColumnWidth(1, 100);
                workbook.ColumnWidth(2, 100);
                workbook.ColumnWidth(3, 100);
                workbook.ColumnWidth(4, 80);
                workbook.ColumnWidth(5, 50);
                workbook.ColumnWidth(9, 80);
                workbook.ColumnWidth(10, 100);

                // Pre-styles rows 1 to 5 across the first colCount columns: rows 1 and 5 (company
                // name and title) get the 14pt font, rows 2 to 4 the 12pt font, all dark red and
                // centred. The values written into column 2 below take this styling.
                for (i = 1; i <= 5; i++) {
                    for (j = 0; j < colCount; j++) {
                        if (i == 1 || i == 5) {
                            workbook[i, j].Font = header;
                        } else {
                            workbook[i, j].Font = colHeaderTitle;
                        }
                        workbook[i, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        workbook[i, j].Alignment = ExcelLibrary.Alignment.Center;
                    }
                }

                workbook[1, 2].Value = CompanyName;

                workbook[2, 2].Value = CompanyDetails;
                workbook[3, 2].Value = CompanyDetails2;
                // Empty cells on rows 4, 6 and 8 act as spacer rows between the heading blocks.
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = header;
                workbook.WriteCell(5, 2, reportTitle);
                workbook[5, 2].Alignment = ExcelLibrary.Alignment.Center;

                workbook.WriteCell(6, 2, "");
                //Content
                workbook.WriteCell(7, 1, "Customer:" + cmbCustomer.Text);
                // The reference joins the entry number and the picker's date in the current
                // culture's short date format.
                workbook.WriteCell(7, 5, "Ref#:" + txtEntryNo.Text + "-" + dtpDate.Value.ToShortDateString());

                workbook[7, 1].Font = colHeaderTitle;
                workbook[7, 5].Font = colHeaderTitle;
                workbook.WriteCell(8, 2, "");
                //Colum Header
                string[] strColumn = { "S#", "Cyl No", "Sale Date", "Pending Days", "Rent", "Cap", "Charges", "Total" };
                // Row 9 holds the eight captions; each data row fills sheet columns 0 to 7 under
                // them.
                for (j = 0; j < strColumn.Length; j++) {
                    workbook[9, j].Font = headerTitle;
                    workbook[9, j].Value = strColumn[j];
                    workbook[9, j].Alignment = ExcelLibrary.Alignment.Center;
                }
                //Display the records
                sno = 0;
                i = 0;
                k = 10;
                while (i < count) {
                    dr = g1.Rows[i];
                    // Each copied cell is converted with Value.ToString(), so a null value in any
                    // of these cells aborts the export through the outer catch.
                    if (dr.Cells[5].Value.ToString().Equals("Y")) {
                        sno += 1;
                        workbook[k, 0].Value = sno.ToString();
                        // Grid cells 1, 3, 4, 7, 8, 10 and 11 map to sheet columns 1 to 7, in that
                        // order. Cells 2, 6 and 9 are not exported, and column 8 gets right
                        // alignment but no value.
                        workbook[k, 1].Value = dr.Cells[1].Value.ToString();
                        workbook[k, 2].Value = dr.Cells[3].Value.ToString();
                        workbook[k, 3].Value = dr.Cells[4].Value.ToString();
                        workbook[k, 4].Value = dr.Cells[7].Value.ToString();
                        workbook[k, 5].Alignment = ExcelLibrary.Alignment.Right;
                        workbook[k, 5].Value = dr.Cells[8].Value.ToString();
                        workbook[k, 6].Value = dr.Cells[10].Value.ToString();
                        workbook[k, 7].Alignment = ExcelLibrary.Alignment.Right;
                        workbook[k, 7].Value = dr.Cells[11].Value.ToString();
                        workbook[k, 8].Alignment = ExcelLibrary.Alignment.Right;
                    }
                    i++;
                    k++;
                }
                //Footer
                k++;
                workbook[k, 2].Value = "GRAND TOTAL";
                // The grand totals are read from g2's column header texts at indices 7, 10 and 11,
                // which sit under the Rent, Charges and Total captions. This means g2's headers
                // must carry the summed values when the export runs.
                workbook[k, 4].Value = g2.Columns[7].HeaderText;
                workbook[k, 5].Alignment = ExcelLibrary.Alignment.Right;
                workbook[k, 5].Value = "";
                workbook[k, 6].Value = g2.Columns[10].HeaderText;
                workbook[k, 7].Alignment = ExcelLibrary.Alignment.Right;
                workbook[k, 7].Value = g2.Columns[11].HeaderText;
                workbook[k, 8].Alignment = ExcelLibrary.Alignment.Right;
                // Styles the footer row dark red in the 12pt font, from column 0 through colCount.
                for (j = 0; j <= colCount; j++) {
                    workbook[k, j].Font = colHeaderTitle;
                    workbook[k, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                }
                i = k;
                // The loop leaves i at k + 6, so the signatory caption lands six rows below the
                // footer row: footer on 15 puts the caption on row 21.
                for (i = k; i < k + 6; i++) {
                    workbook.WriteCell(i, 2, "");
                }
                workbook[i, 4].Value = "Authorised Signatory [with Status & Seal]";
                try {
                    // FileMode.Create overwrites any earlier report. If the file is still open in
                    // another program, opening the stream fails and the inner catch reports it.
                    FileStream fs = new FileStream(printingMedia + "Cylinder_Report.xls", FileMode.Create);
                    workbook.Save(fs);
                    fs.Close();
                    // Starting a process on the .xls path relies on shell execution, which opens
                    // the file in the program associated with .xls.
                    Process WordProcess = new Process();
                    ProcessStartInfo SI = new ProcessStartInfo(printingMedia + "Cylinder_Report.xls");
                    WordProcess.StartInfo = SI;
                    WordProcess.Start();
                } catch (Exception ex) {
                    // An exception whose text contains "privilege" gets advice to choose another
                    // drive. Any other exception shows its message with the path and where to
                    // change the setting. The return ends the handler either way.
                    strMessage = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? strMessage : ex.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            } catch (Exception eR) {
                // Reports failures from the query, the cast and the cell reads. The text after
                // "Line:" is eR.Source, the name of the component that raised the exception.
                strMessage = "Error: ";
                strMessage += eR.Message;
                strMessage += " Line: ";
                strMessage += eR.Source;
                MessageBox.Show(strMessage, "Error");
            }
        }

        /// <summary>
        /// Exports the return grid g3 with the same header block. It uses the "Y" filter on cell 5
        /// and the same row skipping as the receipt export, but writes six columns and has no
        /// totals row.
        /// </summary>
        private void btnExcel2_Click(object sender, EventArgs e) {
            int i = 0, j = 0, k = 0, count = 0, colCount;
            string strMessage = "", printingMedia = "", CompanyName = "";
            string CompanyDetails = "";
            string CompanyDetails2 = "";
            string reportTitle = "";
            string strSQL;
            reportTitle = "Empty Cylinder Return [ECR I]";
            ExcelLibrary.ExcelDocument workbook = new ExcelLibrary.ExcelDocument();
            DataGridViewRow dr;

            Font header = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            Font colHeaderTitle = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            Font headerTitle = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
            int sno;

            try {
                strSQL = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf')";
                cmdT.CommandText = strSQL;
                SqlDataReader reader = cmdT.ExecuteReader();
                while (reader.Read()) {
                    if (reader[0].ToString().Equals("companyName")) {
                        CompanyName = reader[1].ToString();
                    } else if (reader[0].ToString().Equals("secondLine")) {
                        CompanyDetails = reader[1].ToString();
                    } else if (reader[0].ToString().Equals("thirdLine")) {
                        CompanyDetails2 = reader[1].ToString();
                    }
                }
                reader.Close();

                printingMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                count = g3.RowCount - 1;
                // colCount is taken from g1, not g3, so the width of the header styling follows
                // the receipt grid.
                colCount = g1.ColumnCount - 2;

                workbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

                workbook.ColumnWidth(0, 50);
                workbook.ColumnWidth(1, 100);
                workbook.ColumnWidth(2, 100);
                workbook.ColumnWidth(3, 100);
                workbook.ColumnWidth(4, 80);
                workbook.ColumnWidth(5, 50);
                workbook.ColumnWidth(9, 80);
                workbook.ColumnWidth(10, 100);

                for (i = 1; i <= 5; i++) {
                    for (j = 0; j < colCount; j++) {
                        if (i == 1 || i == 5) {
                            workbook[i, j].Font = header;
                        } else {
                            workbook[i, j].Font = colHeaderTitle;
                        }
                        workbook[i, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        workbook[i, j].Alignment = ExcelLibrary.Alignment.Center;
                    }
                }
                workbook[1, 2].Value = CompanyName;

                workbook[2, 2].Value = CompanyDetails;
                workbook[3, 2].Value = CompanyDetails2;
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = header;
                workbook.WriteCell(5, 2, reportTitle);
                workbook[5, 2].Alignment = ExcelLibrary.Alignment.Center;

                workbook.WriteCell(6, 2, "");
                //Content
                workbook.WriteCell(7, 1, "Supplier:" + cmbCustomer2.Text);
                // The entry number is trimmed here, so stray spaces do not reach the reference
                // text.
                workbook.WriteCell(7, 5, "Ref#:" + txtEntryNo2.Text.Trim() + "-" + dtpDate2.Value.ToShortDateString());

                workbook[7, 1].Font = colHeaderTitle;
                workbook[7, 5].Font = colHeaderTitle;
                workbook.WriteCell(8, 2, "");
                //Colum Header
                string[] strColumn = { "S#", "Cyl No", "Inv Date", "Pending Days", "Cap", "Remarks" };
                for (j = 0; j < strColumn.Length; j++) {
                    workbook[9, j].Font = headerTitle;
                    workbook[9, j].Value = strColumn[j];
                    workbook[9, j].Alignment = ExcelLibrary.Alignment.Center;
                }
                //Display the records
                sno = 0;
                i = 0;
                k = 10;
                while (i < count) {
                    dr = g3.Rows[i];
                    if (dr.Cells[5].Value.ToString().Equals("Y")) {
                        sno += 1;
                        workbook[k, 0].Value = sno.ToString();
                        workbook[k, 1].Value = dr.Cells[1].Value.ToString();
                        workbook[k, 2].Value = dr.Cells[3].Value.ToString();
                        workbook[k, 3].Value = dr.Cells[4].Value.ToString();
                        // Grid cells 1, 3, 4 and 8 fill sheet columns 1 to 4, and the Remarks
                        // column is always written empty.
                        workbook[k, 4].Value = dr.Cells[8].Value.ToString();
                        workbook[k, 5].Value = "";
                    }
                    i++;
                    k++;
                }
                // With no footer, k is the row after the last visited grid row: three grid rows
                // fill rows 10 to 12, k is 13 and the signatory caption goes on row 19.
                i = k;
                for (i = k; i < k + 6; i++) {
                    workbook.WriteCell(i, 2, "");
                }
                workbook[i, 4].Value = "Authorised Signatory [with Status & Seal]";
                try {
                    FileStream fs = new FileStream(printingMedia + "Cylinder_Report.xls", FileMode.Create);
                    workbook.Save(fs);
                    fs.Close();
                    Process WordProcess = new Process();
                    ProcessStartInfo SI = new ProcessStartInfo(printingMedia + "Cylinder_Report.xls");
                    WordProcess.StartInfo = SI;
                    WordProcess.Start();
                } catch (Exception ex) {
                    strMessage = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? strMessage : ex.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            } catch (Exception eR) {
                strMessage = "Error: ";
                strMessage += eR.Message;
                strMessage += " Line: ";
                strMessage += eR.Source;
                MessageBox.Show(strMessage, "Error");
            }
        }
        #region Windows Form Designer generated code


        /// <summary>
        /// Disposes the designer's component container only when called with disposing true and the
        /// container exists, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}
        #endregion
    }
}
