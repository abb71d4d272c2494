/*
 * Builds and exports an HSN-wise sales report held in the grid g4. The search handler has two
 * roles. Called with btnSalesSearch4 as sender, it blanks the grid and starts bgWorker4. Called
 * with any other sender, it fills g4 from the first table of ds4, either one line per data row or
 * one summary line per run of equal HSN codes, and ends with a red grand-total line. The Excel
 * handler copies g4 below a five-line company heading into an ExcelDocument, turns the numeric
 * cells into numbers, saves the file in the configured printing-media folder and starts it. The
 * export relies on the layout the fill leaves behind, with the grand total as the last grid row
 * before one trailing row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using ExcelLibrary;
using System.Configuration;

namespace Welsaren
{
    public partial class VatSalesReport : Form
    {
        /// <summary>
        /// The sender decides the path. The search button only resets the grid and launches the
        /// background search, while any other sender runs the fill pass over ds4.Tables[0]. So the
        /// fill must only be triggered once ds4 holds the result rows.
        /// </summary>
        private void btnSalesSearch4_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 1000;
            mainPgbar.Value = 25;

            // This runs before either branch, so the quantity header already reflects the Kg
            // option while the grid is being cleared.
            g4.Columns[qy4].HeaderText = chkQtyKgBag4.Checked ? "Qty in Kg" : "Qty";
            DataRow dr;
            DataGridViewRow row = null;
            string curhsn = "", curprdc = "", strqty = "";
            string hsnunit = "", curtaxrate = "0";
            decimal hsninv = 0, hsntax = 0, vatamt = 0;
            decimal tinv = 0, ttax = 0, tgst = 0;
            float hsnqty = 0, tqty = 0;
            int n;
            int i, j;

            if (sender == btnSalesSearch4)
            {
                try
                {
                    // Every row except the last is blanked cell by cell rather than removed, so
                    // the grid keeps its row count until the fill pass resizes it.
                    for (i = 0; i < g4.RowCount - 1; i++)
                    {
                        row = g4.Rows[i];
                        for (j = 0; j < g4.ColumnCount; j++)
                        {
                            row.Cells[j].Value = "";
                        }
                    }
                 
                    // The rate text is read here on the UI thread, before RunWorkerAsync, so it
                    // holds the combo value as it was when the search was pressed.
                    searchParams = cmbRate7.Text;
                    // The button is disabled before the worker starts, so the search cannot be
                    // launched a second time while it runs.
                    btnSalesSearch4.Enabled = false;
                    timer1.Enabled = true;
                    bgWorker4.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            else
            {
                try
                {
                    // Each write below indexes g4.Rows[i] directly. If a result needs more than
                    // g4RowCount + 2 rows, the indexer throws and the catch shows the message.
                    g4.RowCount = g4RowCount + 2;
                    // i is the index of the last grid row written. Starting at -1 means the first
                    // i++ targets row 0.
                    i = -1;
                    for (n = 0; n < ds4.Tables[0].Rows.Count; n++)
                    {
                        dr = ds4.Tables[0].Rows[n];
                        // In Kg mode the quantity becomes bagratio times qty. For example, 10 bags
                        // with a bagratio of 50 give "500". Otherwise the raw qty text is used
                        // unchanged.
                        strqty = chkQtyKgBag4.Checked ? (float.Parse(dr["bagratio"].ToString()) * float.Parse(dr["qty"].ToString())).ToString() : dr["qty"].ToString();
                        if (chkGroupbByHsn4.Checked)
                        {
                            // A summary line for the previous code is written only when the HSN
                            // changes and a previous code exists. The empty curhsn on the first
                            // row suppresses a flush before anything is accumulated. Rows must
                            // arrive ordered by hsn; a code that reappears after another code gets
                            // a second summary line.
                            if (!curhsn.Equals("") && !curhsn.Equals(dr["hsn"].ToString()))
                            {
                                i++;
                                row = g4.Rows[i];
                                // In grouped mode the serial counts summary lines, not data rows.
                                // So three data rows under two codes are numbered 1 and 2.
                                row.Cells[sl4].Value = (i + 1).ToString();
                                row.Cells[hs4].Value = curhsn;
                                row.Cells[ut4].Value = hsnunit;

                                // Description, unit and tax rate come from the last data row of
                                // the group, because cur* are overwritten after every row.
                                row.Cells[pr4].Value = curprdc;
                                row.Cells[tx4].Value = curtaxrate;

                                // Kg quantities get three decimals and plain quantities two. The
                                // same rule is used for the final group and the grand total.
                                row.Cells[qy4].Value = string.Format(chkQtyKgBag4.Checked ? "{0:0.000}" : "{0:0.00}", hsnqty);
                                row.Cells[tv4].Value = string.Format(fmtStr, vatamt);
                                // The group's total tax is split evenly into CGST and SGST. For
                                // example, 180.00 becomes 90.00 and 90.00, whatever the per-row
                                // cgst and sgst columns held.
                                row.Cells[cg4].Value = string.Format(fmtStr, (hsntax / 2));
                                row.Cells[sg4].Value = string.Format(fmtStr, (hsntax / 2));
                                // IGST is always written as zero on summary lines. The per-row
                                // igst column is not summed in grouped mode.
                                row.Cells[ig4].Value = string.Format(fmtStr, 0);
                                row.Cells[tg4].Value = string.Format(fmtStr, hsntax);

                                row.Cells[nv4].Value = string.Format(fmtStr, hsninv);
                                // The accumulators are reset after the flush, so the current row,
                                // added just below, starts the new group.
                                hsninv = 0; hsntax = 0; vatamt = 0; hsnqty = 0;
                            }

                            // Money is summed as decimal; the quantity below is summed as float.
                            hsninv += decimal.Parse(dr["invValue"].ToString());
                            hsntax += decimal.Parse(dr["tgst"].ToString());
                            vatamt += decimal.Parse(dr["taxValue"].ToString());

                            hsnqty += float.Parse(strqty);
                        }
                        else
                        {
                            // In ungrouped mode every data row gets its own grid row, and the
                            // source values are copied as their text, with no formatting.
                            i++;
                            row = g4.Rows[i];
                            // Here i advances once per data row from -1, so n + 1 equals i + 1.
                            row.Cells[sl4].Value = (n + 1).ToString();
                            row.Cells[nv4].Value = dr["invValue"].ToString();
                            row.Cells[hs4].Value = dr["hsn"].ToString();
                            row.Cells[tx4].Value = dr["taxRate"].ToString();
                            row.Cells[pr4].Value = dr["description"].ToString();
                            row.Cells[ut4].Value = dr["uqc"].ToString();
                            row.Cells[qy4].Value = strqty;
                            row.Cells[tv4].Value = dr["taxValue"].ToString();
                            row.Cells[ig4].Value = dr["igst"].ToString();
                            row.Cells[cg4].Value = dr["cgst"].ToString();
                            row.Cells[sg4].Value = dr["sgst"].ToString();
                            row.Cells[tg4].Value = dr["tgst"].ToString();
                        }

                        // Grand totals accumulate in both modes, from every data row.
                        tinv += decimal.Parse(dr["invValue"].ToString());
                        ttax += decimal.Parse(dr["taxValue"].ToString());
                        tgst += decimal.Parse(dr["tgst"].ToString());

                        // Kg mode reports every quantity in kilograms, so the unit shown is "KG"
                        // instead of the row's uqc.
                        hsnunit = chkQtyKgBag4.Checked ? "KG" : dr["uqc"].ToString();
                        curprdc = dr["description"].ToString();
                        curhsn = dr["hsn"].ToString();
                        curtaxrate = dr["taxRate"].ToString();
                        tqty += float.Parse(strqty);
                    }

                    // The last group has no following code to trigger its flush, so it is written
                    // here. The hsninv > 0 test also skips this when the table is empty. A final
                    // group whose invoice values sum to zero or less is not written.
                    if (chkGroupbByHsn4.Checked && hsninv > 0)
                    {
                        i++;
                        row = g4.Rows[i];
                        row.Cells[sl4].Value = (i + 1).ToString();
                        row.Cells[hs4].Value = curhsn;
                        row.Cells[ut4].Value = hsnunit;

                        row.Cells[pr4].Value = curprdc;
                        row.Cells[tx4].Value = curtaxrate;

                        row.Cells[qy4].Value = string.Format(chkQtyKgBag4.Checked ? "{0:0.000}" : "{0:0.00}", hsnqty);
                        row.Cells[tv4].Value = string.Format(fmtStr, vatamt);
                        row.Cells[cg4].Value = string.Format(fmtStr, (hsntax / 2));
                        row.Cells[sg4].Value = string.Format(fmtStr, (hsntax / 2));
                        row.Cells[ig4].Value = string.Format(fmtStr, 0);
                        row.Cells[tg4].Value = string.Format(fmtStr, hsntax);

                        row.Cells[nv4].Value = string.Format(fmtStr, hsninv);

                    }

                    // The grand total takes the row after the last data or summary line. The
                    // export later treats the last copied row as this total.
                    i++;
                    row = g4.Rows[i];
                    row.Cells[pr4].Value = "GRAND TOTAL";
                    // fmtStr2 is passed to decimal.ToString as a numeric format, while fmtStr
                    // above is a composite format for string.Format. The two are not
                    // interchangeable.
                    row.Cells[nv4].Value = tinv.ToString(fmtStr2);
                    row.Cells[tv4].Value = ttax.ToString(fmtStr2);

                    // GST is split in half here too, mirroring the summary lines, and IGST is
                    // fixed at "0.00".
                    row.Cells[ig4].Value = "0.00";
                    row.Cells[cg4].Value = (tgst / 2).ToString(fmtStr2);
                    row.Cells[sg4].Value = (tgst / 2).ToString(fmtStr2);

                    row.Cells[qy4].Value = string.Format(chkQtyKgBag4.Checked ? "{0:0.000}" : "{0:0.00}", tqty);

                    row.Cells[tg4].Value = tgst.ToString(fmtStr2);
                    // Taller, red and bold styling marks the total row in the grid. The export
                    // restyles the matching sheet row on its own.
                    row.MinimumHeight = 30;
                    row.DefaultCellStyle.ForeColor = Color.Red;
                    row.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);

                    // txtCaption.Tag must be set, since ToString on a null Tag throws into the
                    // catch.
                    txtCaption4.Text = txtCaption.Tag.ToString() + " HSN SALES REPORT [" + dtpFrom4.Text + " - " + dtpTo4.Text + "]";
                    btnExcel4.Enabled = true;
                    btnPdf4.Enabled = true;
                    // Trims the grid to the written rows plus one trailing row. btnToExcel4_Click
                    // relies on that trailing row by copying RowCount - 1 rows.
                    g4.RowCount = i + 2;
                    // The unit column stays hidden in Kg mode even when Show Unit is checked,
                    // because every unit is then "KG".
                    g4.Columns[ut4].Visible = (chkShowUnit4.Checked && !chkQtyKgBag4.Checked);

                    mainPgbar.Visible = false;

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Builds the workbook in memory first: heading, grid copy, number conversion, total
        /// styling. Only then does it confirm large exports, save and open the file. Failures while
        /// writing the file are reported with a printing-media hint.
        /// </summary>
        private void btnToExcel4_Click(object sender, EventArgs e)
        {
            // The maximum is the copied row count plus 100. This keeps mainPgbar.Value = i in
            // range both in the copy (i < y1) and in the formatting pass, where i reaches y1 + 7.
            mainPgbar.Maximum = g4.RowCount - 1 + 100;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // itemp starts at 0 and records the last row at which a chunked loop stopped. The
            // large-export prompt later depends on it.
            int i, j, x = 0, y1, y2, itemp = x;

            string str, prinmedia, SecondLine = "", thirdLine = "", comp, titlestr = "";
            string startTime;

            //Excel Params
            var workbook = new ExcelLibrary.ExcelDocument();
            DataGridViewRow row;

            var mytitle = new Font("Verdana", 14, FontStyle.Bold);
            var myHdrFont = new Font("Arial", 12, FontStyle.Bold);
            var mybodyFont = new Font("Arial", 10, FontStyle.Bold);
            try
            {
                titlestr = txtCaption4.Text;
                comp = DbModule.companyName;
                SecondLine = DbModule.secondLine;
                thirdLine = DbModule.thirdLine;
                // The folder setting is joined directly to the file name, so it must end with a
                // path separator.
                prinmedia = ConfigurationManager.AppSettings["printingMedia"];

                // y1 leaves out the grid's trailing row, so the grand total is the last row
                // copied. y2 copies every column, hidden ones included.
                y1 = g4.RowCount - 1;
                y2 = g4.ColumnCount;

                // The parent form must be a MainForm; any other parent makes the cast throw into
                // the outer catch. The user name is the first status-strip item's text.
                workbook.UserName = ((MainForm)ParentForm).statusStrip.Items[0].Text;
                // The current culture's ANSI code page is used for the workbook's text.
                workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

                // Columns 0 to 9 and the columns at c31 and c32 get fixed widths. Column 2, the
                // widest, also holds the heading text.
                workbook.ColumnWidth(0, 60);
                workbook.ColumnWidth(1, 100);
                workbook.ColumnWidth(2, 250);
                workbook.ColumnWidth(3, 80);
                workbook.ColumnWidth(4, 90);
                workbook.ColumnWidth(5, 90);
                workbook.ColumnWidth(6, 120);
                workbook.ColumnWidth(7, 120);
                workbook.ColumnWidth(8, 100);
                workbook.ColumnWidth(9, 120);
                workbook.ColumnWidth(c31, 140);
                workbook.ColumnWidth(c32, 140);

                // Sheet rows 1 to 5 form the heading. Rows 1 and 5 use the large title font and
                // rows 2 to 4 the header font, all dark red.
                for (j = 1; j <= 5; j++)
                {
                    for (i = 0; i < y2; i++)
                    {
                        workbook[j, i].Font = (j == 1 || j == 5) ? mytitle : myHdrFont;
                        workbook[j, i].ForeColor = ExcelColor.DarkRed;
                        workbook[j, i].Alignment = ExcelLibrary.Alignment.TopCenter;
                    }
                }
                // Company name and address lines go in column 2 of rows 1 to 3. Row 4 is left
                // blank and row 5 holds the report caption.
                workbook[1, 2].Value = comp;
                workbook[2, 2].Value = SecondLine;
                workbook[3, 2].Value = thirdLine;
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = myHdrFont;
                workbook.WriteCell(5, 2, titlestr);

                // Column headers go in sheet row 7, leaving row 6 empty. Data starts at row 8.
                for (i = 0; i < y2; i++)
                {
                    workbook[7, i].Font = mybodyFont;
                    workbook[7, i].Value = g4.Columns[i].HeaderText;
                }

                // Grid row i is written to sheet row i + 8; for example, grid row 0 lands in row 8
                // and row 9999 in row 10007. Empty grid cells become "". Copying is split into
                // chunks that stop at multiples of 10000.
                for (i = 0, x = 8; i < y1; i++, x++)
                {
                    row = g4.Rows[i];
                    mainPgbar.Value = i;
                    for (j = 0; j < y2; j++)
                    {
                        workbook[x, j].Value = row.Cells[j].Value != null ? row.Cells[j].Value.ToString() : "";
                    }
                    // The row at index 10000 is written before the break. So the next chunk
                    // resumes at itemp + 1 without skipping or repeating a row.
                    if (i == 10000)
                    {
                        itemp = i;
                        break;
                    }
                }

                // x restarts at itemp + 9, which is (itemp + 1) + 8, so the row-to-sheet mapping
                // stays i + 8 across chunks.
                if (i < y1)
                {
                    for (i = itemp + 1, x = itemp + 9; i < y1; i++, x++)
                    {
                        row = g4.Rows[i];
                        mainPgbar.Value = i;
                        for (j = 0; j < y2; j++)
                        {
                            workbook[x, j].Value = row.Cells[j].Value != null ? row.Cells[j].Value.ToString() : "";
                        }
                        if (i == 20000)
                        {
                            itemp = i;
                            break;
                        }
                    }
                }

                if (i < y1)
                {
                    for (i = itemp + 1, x = itemp + 9; i < y1; i++, x++)
                    {
                        row = g4.Rows[i];
                        mainPgbar.Value = i;
                        for (j = 0; j < y2; j++)
                        {
                            workbook[x, j].Value = row.Cells[j].Value != null ? row.Cells[j].Value.ToString() : "";
                        }
                        if (i == 30000)
                        {
                            itemp = i;
                            break;
                        }
                    }
                }

                if (i < y1)
                {
                    for (i = itemp + 1, x = itemp + 9; i < y1; i++, x++)
                    {
                        row = g4.Rows[i];
                        mainPgbar.Value = i;
                        for (j = 0; j < y2; j++)
                        {
                            workbook[x, j].Value = row.Cells[j].Value != null ? row.Cells[j].Value.ToString() : "";
                        }
                        if (i == 40000)
                        {
                            itemp = i;
                            break;
                        }
                    }
                }

                if (i < y1)
                {
                    for (i = itemp + 1, x = itemp + 9; i < y1; i++, x++)
                    {
                        row = g4.Rows[i];
                        mainPgbar.Value = i;
                        for (j = 0; j < y2; j++)
                        {
                            workbook[x, j].Value = row.Cells[j].Value != null ? row.Cells[j].Value.ToString() : "";
                        }
                        if (i == 50000)
                        {
                            itemp = i;
                            break;
                        }
                    }
                }

                if (i < y1)
                {
                    for (i = itemp + 1, x = itemp + 9; i < y1; i++, x++)
                    {
                        row = g4.Rows[i];
                        mainPgbar.Value = i;
                        for (j = 0; j < y2; j++)
                        {
                            workbook[x, j].Value = row.Cells[j].Value != null ? row.Cells[j].Value.ToString() : "";
                        }
                        if (i == 60000)
                        {
                            itemp = i;
                            break;
                        }
                    }
                }

                if (i < y1)
                {
                    for (i = itemp + 1, x = itemp + 9; i < y1; i++, x++)
                    {
                        row = g4.Rows[i];
                        mainPgbar.Value = i;
                        for (j = 0; j < y2; j++)
                        {
                            workbook[x, j].Value = row.Cells[j].Value != null ? row.Cells[j].Value.ToString() : "";
                        }
                        if (i == 70000)
                        {
                            itemp = i;
                            break;
                        }
                    }
                }

                // The last chunk has no stop point and copies whatever rows remain. After all
                // chunks, x equals y1 + 8, one past the last written sheet row.
                if (i < y1)
                {
                    for (i = itemp + 1, x = itemp + 9; i < y1; i++, x++)
                    {
                        row = g4.Rows[i];
                        mainPgbar.Value = i;
                        for (j = 0; j < y2; j++)
                        {
                            workbook[x, j].Value = row.Cells[j].Value != null ? row.Cells[j].Value.ToString() : "";
                        }
                    }
                }

                // A parse failure anywhere in this pass leaves the loops, shows the message, and
                // continues with the total styling and saving. Cells after the failing one keep
                // their text.
                try
                {
                    for (i = 0; i < x; i++)
                    {
                            mainPgbar.Value = i;
                        for (j = 3; j < y2; j++)
                        {
                            // Data rows, excluding the last sheet row, have every column from 3 on
                            // converted to a number with two decimals, except the unit column.
                            // Blank cells become 0.
                            if (i >= 8 && i + 1 < x && j != ut4)
                            {
                                string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                workbook[i, j].Value = float.Parse(snum);
                                workbook[i, j].Format = "0.00";
                            }
                            else if (i == x - 1 && j > tx4)
                            {
                                // On the last sheet row, the grand total, only columns after the
                                // tax-rate column are converted. Columns 3 up to tx4 there are
                                // left as text.
                                string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                workbook[i, j].Value = float.Parse(snum);
                                workbook[i, j].Format = "0.00";
                            }
                            // Every cell from column 3 on is right-aligned, heading and
                            // column-header rows included. This replaces the top-center alignment
                            // set on heading rows 1 to 5.
                            workbook[i, j].Alignment = Alignment.BottomRight;
                        }
                        // Like the copy, the formatting pass breaks at multiples of 10000 and
                        // resumes from itemp + 1 in the next block.
                        if (i == 10000)
                        {
                            itemp = i;
                            break;
                        }
                    }

                    // The resume test compares itemp with x. itemp may still hold the value left
                    // by the copy, so the following blocks start from that stored index.
                    if (itemp < x)
                    {
                        for (i = itemp + 1; i < x; i++)
                        {
                            mainPgbar.Value = i;
                            for (j = 3; j < y2; j++)
                            {
                                if (i >= 8 && i + 1 < x && j != ut4)
                                {
                                    string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";
                                }
                                else if (i == x - 1 && j > tx4)
                                {
                                    string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";
                                }
                                workbook[i, j].Alignment = Alignment.BottomRight;
                            }
                            if (i == 20000)
                            {
                                itemp = i;
                                break;
                            }
                        }
                    }

                    if (itemp < x)
                    {
                        for (i = itemp + 1; i < x; i++)
                        {
                            mainPgbar.Value = i;
                            for (j = 3; j < y2; j++)
                            {
                                if (i >= 8 && i + 1 < x && j != ut4)
                                {
                                       string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";
                                }
                                else if (i == x - 1 && j > tx4)
                                {
                                    string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";
                                }
                                workbook[i, j].Alignment = Alignment.BottomRight;
                            }
                            if (i == 30000)
                            {
                                itemp = i;
                                break;
                            }
                        }
                    }

                    if (itemp < x)
                    {
                        for (i = itemp + 1; i < x; i++)
                        {
                            mainPgbar.Value = i;
                            for (j = 3; j < y2; j++)
                            {
                                if (i >= 8 && i + 1 < x && j != ut4)
                                {
                                    string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";
                                }
                                else if (i == x - 1 && j > tx4)
                                {
                                    string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";
                                }
                                workbook[i, j].Alignment = Alignment.BottomRight;
                            }
                            if (i == 40000)
                            {
                                itemp = i;
                                break;
                            }
                        }
                    }

                    if (itemp < x)
                    {
                        for (i = itemp + 1; i < x; i++)
                        {
                            mainPgbar.Value = i;
                            for (j = 3; j < y2; j++)
                            {
                                if (i >= 8 && i + 1 < x && j != ut4)
                                {
                                    string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";
                                }
                                else if (i == x - 1 && j > tx4)
                                {
                                    string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";

                                }
                                workbook[i, j].Alignment = Alignment.BottomRight;
                            }
                            if (i == 50000)
                            {
                                itemp = i;
                                break;
                            }
                        }
                    }

                    if (itemp < x)
                    {
                        for (i = itemp + 1; i < x; i++)
                        {
                            mainPgbar.Value = i;
                            for (j = 3; j < y2; j++)
                            {
                                if (i >= 8 && i + 1 < x && j != ut4)
                                {
                                    string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";
                                }
                                else if (i == x - 1 && j > tx4)
                                {
                                    string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";

                                }
                                workbook[i, j].Alignment = Alignment.BottomRight;
                            }
                            if (i == 60000)
                            {
                                itemp = i;
                                break;
                            }
                        }
                    }

                    if (itemp < x)
                    {
                        for (i = itemp + 1; i < x; i++)
                        {
                            mainPgbar.Value = i;
                            for (j = 3; j < y2; j++)
                            {
                                if (i >= 8 && i + 1 < x && j != ut4)
                                {
                                    string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";
                                }
                                else if (i == x - 1 && j > tx4)
                                {
                                    string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";
                                }
                                workbook[i, j].Alignment = Alignment.BottomRight;
                            }
                            if (i == 70000)
                            {
                                itemp = i;
                                break;
                            }
                        }
                    }

                    // The last block has no stop point and runs to the final sheet row x - 1.
                    if (itemp < x)
                    {
                        for (i = itemp + 1; i < x; i++)
                        {
                            mainPgbar.Value = i;
                            for (j = 3; j < y2; j++)
                            {
                                if (i >= 8 && i + 1 < x && j != ut4)
                                {
                                    string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";
                                }
                                else if (i == x - 1 && j > tx4)
                                {
                                    string snum = workbook[i, j].Value.ToString().Equals("") ? "0" : workbook[i, j].Value.ToString();
                                    workbook[i, j].Value = float.Parse(snum);
                                    workbook[i, j].Format = "0.00";
                                }
                                workbook[i, j].Alignment = Alignment.BottomRight;
                            }
                        }
                    }
                }
                catch (Exception er1)
                {
                    // A parse or cell error is shown here, but the export does not stop.
                    MessageBox.Show(er1.Message.ToString());
                }
                // When the formatting pass runs to the end, i equals x, so i - 1 is the
                // grand-total sheet row. That row gets the header font in dark red.
                for (j = 0; j < y2; j++)
                {
                    workbook[i - 1, j].Font = myHdrFont;
                    workbook[i - 1, j].ForeColor = ExcelColor.DarkRed;
                }

                try
                {
                    // The button stays disabled while the file is saved, and is re-enabled on
                    // every exit path below.
                    btnExcel4.Enabled = false;
                    mainPgbar.Maximum = 1000;
                    bgWorker4XL.ReportProgress(250);
                    timer4XL.Tag = "250";
                    timer4XL.Enabled = true;

                    // The prompt appears only when a chunked loop stopped past row 10000. It comes
                    // after the workbook is already filled, so answering No only skips saving and
                    // opening the file.
                    if (itemp > 10000)
                    {
                        startTime = y1.ToString();
                        str = startTime + " Entries, It will Take 5 OR More Minutes";
                        if (MessageBox.Show(str + "\nContinue with Excel File Creation?", "[Largte Number of Transactions!!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            timer4XL.Enabled = false;
                            btnExcel4.Enabled = true;
                            return;
                        }
                    }

                    bgWorker4XL.ReportProgress(500);
                    // The file name depends on whether the form's Tag contains "sale". Tag must be
                    // set, or ToString throws into this catch.
                    str = (this.Tag.ToString().Contains("sale") ? "Sales" : "Purchases");
                    str += " HSNwise Report.xls";
                    timer3XL.Tag = "500";
                    // The file name is kept on the mail button's Tag, and the button is enabled
                    // before the save is attempted.
                    btnSendMail4.Tag = str;
                    btnSendMail4.Enabled = true;
                    lblFile4.Text = prinmedia + str;
                    // FileMode.Create overwrites an earlier export with the same name.
                    var file = new System.IO.FileStream(prinmedia + str, System.IO.FileMode.Create);
                    workbook.Save(file);
                    file.Close();

                    // A process is started on the saved file's path, so the report opens right
                    // after it is written.
                    Process proStart = new Process();
                    ProcessStartInfo proStartInfo = new ProcessStartInfo(prinmedia + str);
                    proStart.StartInfo = proStartInfo;
                    proStart.Start();
                    timer4XL.Enabled = false;
                    btnExcel4.Enabled = true;

                }
                catch (Exception err)
                {
                    // Errors whose text mentions "privilege" get the advice to pick another drive.
                    // Any other error shows its message plus the configured folder.
                    str = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(err.ToString().Contains("privilege") ? str : err.Message.ToString() + " " + prinmedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    timer4XL.Enabled = false;
                    btnExcel4.Enabled = true;
                    return;
                }

            }
            catch (Exception er)
            {

                // er.Source holds the name of the failing assembly or object, not a line number,
                // despite the "Line" label.
                string errorDesc = "Error: " + er.Message;
                errorDesc += " Line: " + er.Source;
                MessageBox.Show(errorDesc, "Error");
            }
        }
    }
}
