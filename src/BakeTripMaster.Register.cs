/*
 * Event handlers for a manufacturing-trip form. They reset the entry panel, search trips by date
 * range and optional filters into g3, and show a trip's raw-material lines in g03. They also write
 * the lines in g1 to a PDF that is then opened, and save manufacturing settings as key/value rows
 * in one transaction. The command objects cmdT, cmdR and cmdW are shared form members, so each use
 * replaces the CommandText and clears the parameters before adding new ones. Most handlers catch
 * every exception; several empty catch blocks end the handler with no message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing.Printing;
using System.Globalization;

namespace Welsaren
{
    public partial class BakeTripMaster : Form
    {
        /// <summary>
        /// Puts the entry panel back to its defaults and gets a fresh entry number, leaving only
        /// Add enabled. Any exception ends the reset partway through with no message.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            DataGridViewRow r = null;

            try
            {
                // formLoaded stays false while the default texts, status and chkAuto are set, and
                // is set true again before the enabled states and button captions change.
                this.formLoaded = false;

                this.cmbMfgTrip.Text = "-Select One-";
                this.lblItem.Text = "Finished Item?";
                this.txtFinQty.Text = "0.00";
                this.txtFinRate.Text = "0.00";
                this.txtSaleTotal.Text = "0.00";
                this.txtCutOff.Text = "0.00";
                this.txtTotal.Text = "0.00";
                this.txtVariation.Text = "0.00";
                this.txtVariationPc.Text = "0.00";
                // Index 1 picks the second entry of the status list, not the first.
                this.cmbStatus.SelectedIndex = 1;
                this.txtRemarks.Text = "-Remarks-";
                this.txtToStock.Text = "0.00";
                this.lblCurrStock.Text = "Finished's Curr Stock";

                chkAuto.Checked = true;

                this.formLoaded = true;

                this.txtToStock.Enabled = false;
                this.dtpFinishDate.Enabled = false;
                this.txtFinishTime.Enabled = false;
                this.btnEditCon.Text = "Edit";
                this.btnEditCon.BackColor = Color.Transparent;
                this.lblToStock.Text = "Qty to Stock";

                // The last row (the grid's new-row line when it allows adding rows) is skipped, as
                // in the other grid loops here. Rows are not removed; every cell of the other rows
                // is blanked to "".
                for (int j = 0; j < g1.RowCount - 1; j++)
                {
                    r = g1.Rows[j]; 
                    for (int i = 0; i < g1.ColumnCount; i++)
                    {
                        r.Cells[i].Value = "";
                    }
                }

                // The next entry number comes from the "consumptionNo" counter for the login
                // location.
                txtEntryNo.Text = DbModule.getEntryNoWithYear("consumptionNo", DbModule.loginLocationId);
                this.btnAddCon.Enabled = true;
                this.btnEditCon.Enabled = false;
                this.btnRemoveCon.Enabled = false;
                this.btnPrint.Enabled = false;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Clears the "-Remarks-" placeholder when the box gets focus; any other text, including
        /// user text, is kept.
        /// </summary>
        private void txtRemarks_Enter(object sender, EventArgs e)
        {
            if (this.txtRemarks.Text.Equals("-Remarks-"))
            {
                this.txtRemarks.Text = "";
            }
        }

        /// <summary>
        /// Adds the column-5 values of g2's rows and shows the sum as the header text of column 5
        /// in g02. For example, values 2.5, empty and 1.25 give "3.75", because empty or null cells
        /// are skipped. A value float.Parse cannot read (current culture) throws, and the header
        /// keeps its old text.
        /// </summary>
        private void findTotals()
        {
            DataGridViewRow r = null;
            float a = 0f;

            try
            {
                for (int i = 0; i < g2.Rows.Count - 1; i++)
                {
                    r = g2.Rows[i];

                    if (r.Cells[5].Value != null && !r.Cells[5].Value.ToString().Equals(""))
                    {
                        a += float.Parse(r.Cells[5].Value.ToString());
                    }
                }

                g02.Columns[5].HeaderText = a.ToString();
            }
            catch (Exception ex)
            {
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow r = null;
            string fd, td, s;
            int i;

            // Month and day are not zero-padded. These strings are put straight into the SQL text,
            // while the optional filters below go in as parameters.
            fd = dtpFromDate.Value.Year + "-" + dtpFromDate.Value.Month + "-" + dtpFromDate.Value.Day;
            td = dtpToDate.Value.Year + "-" + dtpToDate.Value.Month + "-" + dtpToDate.Value.Day;

            try
            {
                // The column order of this select fixes the g3 column indexes used below and in
                // g3_CellClick: 0 serial, 1 conSrcId (hidden, the key for details), 2 Ref#, 3
                // begin date, and so on up to 11 in charge.
                s = "select 0 'S#',pm.conSrcId,cm.entryNo 'Ref#',convert(varchar,fdate, 103) + ' ' + cm.ftime 'Begin Date'" +
                     ",mfgTrip 'Trip Name'" +
                        ",igcode+convert(varchar,im.itemId) + ',' + im.item 'Finished Product'" +
                        ",Unit" +
                        ",finQty 'Exp Qty' " +
                        ",finQty2 'Act Qty'" +
                        ",st.fstatus 'Status'" +
                        ",convert(varchar,pm.statusDate,103) + ' ' + statusTime 'Status Date'" +
                        ",e.employeeNo + ',' + e.employee 'In Charge' " +
                    "from mfgTripMaster pm " +
                    " join CONSUMPTIONMASTER cm on pm.conSrcId=cm.srcId " +
                    " join mfgTripParentMaster pm2 on pm.tripId=pm2.tripId" +
                    " join itemsGroup ig on pm2.igId=ig.igId" +
                    " join itemsMaster im on pm2.igId=im.igId and pm2.itemId=im.itemId" +
                    " join units u on im.unitId=u.unitId" +
                    " join mfgTripNames tn on pm.tripId=tn.tripId" +
                    " join mfgTripStatus st on pm.statusId=st.statusId" +
                    " join users ur on cm.lmyUserId=ur.userId" +
                    " left join employees e on cm.employeeId=e.employeeId" +
                    " where cm.fdate BETWEEN '" + fd + "' AND '" + td + "'";

                // Parameters are cleared before any filter is added, so none are left over from an
                // earlier use of cmdT. A combo still showing "-Select One-" adds no filter.
                cmdT.Parameters.Clear();
                if (!cmbEmpNo3.Text.Equals("-Select One-"))
                {
                    s += " AND e.employeeNo=@pEmployeeNo";
                    cmdT.Parameters.AddWithValue("@pEmployeeNo", cmbEmpNo3.Text);
                }
                if (!cmbMfgTrip3.Text.Equals("-Select One-"))
                {
                    s += " AND tn.mfgTrip=@pMfgTrip";
                    cmdT.Parameters.AddWithValue("@pMfgTrip", cmbMfgTrip3.Text);
                }
                if (!cmbUser.Text.Equals("-Select One-"))
                {
                    s += " AND ur.usar=@pUser";
                    cmdT.Parameters.AddWithValue("@pUser", cmbUser.Text);
                }

                cmdT.CommandText = s + " ORDER BY cm.fdate,tn.mfgTrip";
                

                da.SelectCommand = cmdT;
                da.Fill(ds);
                this.g3.DataSource = ds.Tables[0];

                this.g3.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                this.g3.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Regular);
                this.g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
                this.g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                this.g3.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
                this.g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g3.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
                this.g3.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;

                // The query returns 0 for every S#; this loop numbers the rows from 1, skipping
                // the final new-row line.
                for (i = 0; i < g3.RowCount - 1; i++)
                {
                    r = g3.Rows[i];
                    r.Cells[0].Value = (i + 1).ToString();
                }

                this.g3.Columns[1].Visible = false;
                this.g3.Columns[0].Width = 40;
                this.g3.Columns[2].Width = 70;
                this.g3.Columns[3].Width = 120;
                this.g3.Columns[4].Width = 160; //trip
                this.g3.Columns[5].Width = 160; //finished

                this.g3.Columns[6].Width = 80; //unit
                this.g3.Columns[7].Width = 80; //expqty
                this.g3.Columns[8].Width = 80; //actual
                this.g3.Columns[10].Width = 120; //status date
                this.g3.Columns[11].Width = 200; //incharge

                this.g3.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Runs only when the grid has more than two rows. It makes row 0 current first,
                // because g3_CellClick reads CurrentRow, not the event's row index. Column 0 sends
                // the call to the detail branch, so g03 is filled for the first trip.
                if (g3.RowCount > 2) { this.g3.CurrentCell = this.g3.Rows[0].Cells[0]; g3_CellClick(sender, new DataGridViewCellEventArgs(0, 0)); }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// A click on column 2 (Ref#) loads that entry through btnConSearch_Click and switches to
        /// tab 0. A click on any other column fills g03 with the raw-material lines of the trip.
        /// Clicks on the header (-1) or the last row are ignored.
        /// </summary>
        private void g3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g3.RowCount - 1)
                {
                    if (e.ColumnIndex == 2)
                    {
                        // CurrentRow is used here; after a click it is the clicked row, and
                        // btnSearch_Click sets it before calling.
                        this.txtEntryNo.Text = this.g3.CurrentRow.Cells[2].Value.ToString();
                        this.btnConSearch_Click(this.btnConSearch, e);
                        this.tabControl1.SelectedIndex = 0;
                    }
                    else
                    {
                        cmdR.CommandText = "select_consumptionSubDetails_on_srcId_locationId";
                        cmdR.Parameters.Clear(); 
                        // The hidden column 1 (conSrcId) is the key for the detail query.
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = this.g3.CurrentRow.Cells[1].Value.ToString();
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // @pDc is 2 when fmtStr is the two-decimal format "{0:0.00}", otherwise 3.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                        
                        da.SelectCommand = cmdR;
                        da.Fill(ds);
                        this.g03.DataSource = ds.Tables[0];

                        this.g03.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                        this.g03.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9, FontStyle.Regular);
                        this.g03.RowsDefaultCellStyle.BackColor = Color.Bisque;
                        this.g03.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                        this.g03.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
                        this.g03.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        this.g03.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
                        this.g03.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;

                        // The index-based layout needs the result to have at least 19 columns. If
                        // it has fewer, the exception is caught and the styling stops at that
                        // point.
                        this.g03.Columns[0].Width = 40;
                        this.g03.Columns[0].HeaderText = "S#";
                        this.g03.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        this.g03.Columns[8].Width = 285;
                        this.g03.Columns[8].HeaderText = "Raw Product Name";
                        
                        this.g03.Columns[2].HeaderText = "Code";
                        this.g03.Columns[2].Width = 80;

                        this.g03.Columns[3].HeaderText = "Qty";
                        this.g03.Columns[3].Width = 80;

                        this.g03.Columns[1].Visible = false;
                        this.g03.Columns[5].Visible = false;
                        this.g03.Columns[6].Visible = false;
                        this.g03.Columns[7].Visible = false;
                        this.g03.Columns[11].Visible = false;
                        this.g03.Columns[12].Visible = false;
                        this.g03.Columns[13].Visible = false;
                        this.g03.Columns[14].Visible = false;
                        this.g03.Columns[15].Visible = false;
                        this.g03.Columns[16].Visible = false;
                        this.g03.Columns[17].Visible = false;
                        this.g03.Columns[18].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes a PDF to printingMedia + "SalesSubDetails.pdf", replacing any earlier file of
        /// that name, and opens it. The PDF has a centred heading block, the entry and trip
        /// details, and a seven-column table of the g1 lines with a grand total row.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0;
            DataGridViewRow r;
            string printingMedia = "", strC = "", strC1 = "", strC2 = "",  sTerms = "",bLn="0",fTag="";
            FileStream pdfStream = null;

            Document doc = new Document(iTextSharp.text.PageSize.A4, 50f, 50f, 50f, 35f);

            iTextSharp.text.Font fontTitle = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fontNormal = FontFactory.GetFont(DbModule.pdfFontName, 0);
            iTextSharp.text.Font font15B = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fontTerms = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font fs10b = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fs12b = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fs9b = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.BOLD);

            try
            {
                strC = DbModule.companyName;
                strC1 = DbModule.secondLine;
                strC2 = DbModule.thirdLine;

                mainPgbar.Value = 75;

                printingMedia = ConfigurationManager.AppSettings["printingMedia"];

                bLn = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                // The body font size comes from the reportContentSize registry row. Text int.Parse
                // cannot read ends in the outer catch, which shows the exception message.
                int fontPoints = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue","fentry='reportContentSize'"));
                fTag = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);

                // The body font is bold only when the reportContentBold row is exactly "1".
                iTextSharp.text.Font fsBody10 = FontFactory.GetFont(DbModule.pdfFontName, fontPoints, bLn.Equals("1") ?
                iTextSharp.text.Font.BOLD : 0);

                try
                {
                    // Opening the file and document has its own catch, so a path or permission
                    // problem shows a message naming the printing-media setting and stops before
                    // any table is built.
                    PdfWriter docWriter = PdfWriter.GetInstance(doc, pdfStream = new FileStream(printingMedia + "SalesSubDetails.pdf", FileMode.Create));
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    docWriter.PageEvent = PageEventHandler;
                    doc.Open();
                }
                catch (Exception mEx)
                {
                    strC = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(mEx.ToString().Contains("privilege") ? strC : mEx.Message.ToString() + " " + printingMedia
                        + " [To Change this, See Printer Settings->Printing Media]","Drive Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return;
                }

                sTerms = "Manufacturing Unit - Trip Management";

                // Every heading cell spans all 6 columns, so each cell makes its own row. The
                // empty-text cells are spacer rows.
                PdfPTable tbl1 = new PdfPTable(2 * 3);
                tbl1.WidthPercentage = 100;

                PdfPCell cl = new PdfPCell();
                cl = new PdfPCell(new Phrase(strC, fontTitle));
                cl.BorderWidth = 0;
                cl.Colspan = 6;
                cl.HorizontalAlignment = 1; 
                tbl1.AddCell(cl);

                cl = new PdfPCell(new Phrase(strC1, fs10b));
                cl.BorderWidth = 0;
                cl.Colspan = 6;
                cl.HorizontalAlignment = 1; 
                tbl1.AddCell(cl);

                for (i = 0; i < 2; i++)
                {
                    cl = new PdfPCell(new Phrase("", fs10b));
                    cl.BorderWidth = 0;
                    cl.Colspan = 6;
                    cl.Rowspan = 2;
                    cl.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tbl1.AddCell(cl);
                }

                cl = new PdfPCell(new Phrase(fTag, fs10b));
                cl.BorderWidth = 0;
                cl.Colspan = 6;
                cl.HorizontalAlignment = 1; 
                tbl1.AddCell(cl);

                for (i = 0; i < 1; i++)
                {
                    cl = new PdfPCell(new Phrase("", fs10b));
                    cl.BorderWidth = 0;
                    cl.Colspan = 6;
                    cl.Rowspan = 1;
                    cl.HorizontalAlignment = 1;//0=Left, 1=Centre, 2=Right
                    tbl1.AddCell(cl);
                }

                cl = new PdfPCell(new Phrase(sTerms, font15B));
                cl.BorderWidth = 0;
                cl.Colspan = 6;
                cl.HorizontalAlignment = 1; 
                tbl1.AddCell(cl);

                for (i = 0; i < 2; i++)
                {
                    cl = new PdfPCell(new Phrase("", fs10b));
                    cl.BorderWidth = 0;
                    cl.Colspan = 6;
                    cl.Rowspan = 2;
                    cl.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tbl1.AddCell(cl);
                }

                cl = new PdfPCell(new Phrase("Ref#:" + txtEntryNo.Text + ",  Date:" + dtpDate.Text + " " + txtTime.Text, fsBody10));
                cl.BorderWidth = 0;
                cl.Colspan = 6;
                tbl1.AddCell(cl);

                cl = new PdfPCell(new Phrase("Trip Name:" + cmbMfgTrip.Text + "/" + lblItem.Text + "  [Qty: " + txtFinQty.Text+ "]", fsBody10));
                cl.BorderWidth = 0;
                cl.Colspan = 6;
                tbl1.AddCell(cl);

                TextInfo tstrC = null;
                tstrC = new CultureInfo("en-us", false).TextInfo;
                strC1 = tstrC.ToTitleCase(tstrC.ToLower(""));

                for (i = 0; i < 1; i++)
                {
                    cl = new PdfPCell(new Phrase("", fs10b));
                    cl.BorderWidth = 0;
                    cl.Colspan = 6;
                    cl.Rowspan = 2;
                    cl.HorizontalAlignment = 1;//0=Left, 1=Centre, 2=Right
                    tbl1.AddCell(cl);
                }

                // These are relative widths for the 7 columns, in the same order as majorColNames;
                // the name column gets the widest share (6 of 15.75).
                float[] tblWidths = { .75f, 1.5f, 6f, 1.5f, 2f, 1.75f, 2.25f };
                PdfPTable tbl2 = new PdfPTable(tblWidths.Length);
                tbl2.WidthPercentage = 100;
                tbl2.SetWidths(tblWidths);
                tbl2.SpacingBefore = 4;

                string[] majorColNames = { "S#", "Code", "Raw Product Name", "Qty", "Unit", "Rate", "Amount" };

                for (j = 0; j < majorColNames.Length; j++)
                {
                    cl = new PdfPCell(new Phrase(majorColNames[j]));
                    cl.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cl.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tbl2.AddCell(cl);
                }
                // The first row is the table header, so it is repeated at the top of each page.
                tbl2.HeaderRows = 1;

                for (i = 0; i < this.g1.RowCount - 1; i++)
                {
                    r = g1.Rows[i];

                    // Only g1 rows with a non-empty column 5 (Qty) are printed. Grid columns map
                    // as 0 S#, 3 Code, 4 name, 5 Qty, 11 Unit, 6 Rate, 7 Amount. A null value in
                    // any of the other cells throws on ToString.
                    if (r.Cells[5].Value != null && !r.Cells[5].Value.ToString().Equals(""))
                    {
                        cl = new PdfPCell(new Phrase(r.Cells[0].Value.ToString(), fsBody10));
                        cl.HorizontalAlignment = 1;
                        tbl2.AddCell(cl);

                        cl = new PdfPCell(new Phrase(r.Cells[3].Value.ToString(), fsBody10));
                        cl.HorizontalAlignment = 1;
                        tbl2.AddCell(cl);

                        cl = new PdfPCell(new Phrase(r.Cells[4].Value.ToString(), fsBody10));
                        tbl2.AddCell(cl);

                        cl = new PdfPCell(new Phrase(r.Cells[5].Value.ToString(), fsBody10));
                        cl.HorizontalAlignment = 2;
                        tbl2.AddCell(cl);

                        cl = new PdfPCell(new Phrase(r.Cells[11].Value.ToString(), fsBody10));
                        tbl2.AddCell(cl);

                        cl = new PdfPCell(new Phrase(r.Cells[6].Value.ToString(), fsBody10));
                        cl.HorizontalAlignment = 2;
                        tbl2.AddCell(cl);

                        cl = new PdfPCell(new Phrase(r.Cells[7].Value.ToString(), fsBody10));
                        cl.HorizontalAlignment = 2;
                        tbl2.AddCell(cl);
                    }
                }

                // The total row spans 3 columns and adds 4 more cells, filling the 7 columns. Its
                // Qty and Amount totals are taken from the header texts of g01's columns 5 and 7.
                cl = new PdfPCell(new Phrase("GRAND TOTAL", fs12b));
                cl.Colspan = 3;
                cl.HorizontalAlignment = 1;
                tbl2.AddCell(cl);

                cl = new PdfPCell(new Phrase(g01.Columns[5].HeaderText, fs12b));
                cl.HorizontalAlignment = 2;
                tbl2.AddCell(cl);

                cl = new PdfPCell(new Phrase("", fs12b));
                tbl2.AddCell(cl);

                cl = new PdfPCell(new Phrase("", fs12b));
                cl.HorizontalAlignment = 2;
                tbl2.AddCell(cl);

                cl = new PdfPCell(new Phrase(g01.Columns[7].HeaderText, fs12b));
                cl.HorizontalAlignment = 2;
                tbl2.AddCell(cl);

                doc.Add(tbl1);
                doc.Add(tbl2);
                // The document must be closed before the file is opened with its default viewer.
                doc.Close();

                System.Diagnostics.Process p = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo(printingMedia + "SalesSubDetails.pdf");
                p.StartInfo = sInfo;
                p.Start();
            }
            catch (Exception ex)
            {
                // The stream is closed so the file is not left locked. The message is then chosen
                // by searching the exception text: another process has the file open, access is
                // denied, or otherwise the plain message.
                if (pdfStream != null) pdfStream.Close();
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..",
                        "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]",
                        "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Switches to the third tab (index 2).
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedIndex = 2;
        }

        private void lblEmpNo_Click(object sender, EventArgs e)
        {

        }

        private string lookupIdOnName(string sql, string name, string fallback)
        {
            cmdT.CommandText = sql;
            cmdT.Parameters.Clear();
            cmdT.Parameters.AddWithValue("@pName", name);
            object o = cmdT.ExecuteScalar();
            return (o == null || o == DBNull.Value) ? fallback : o.ToString();
        }

        /// <summary>
        /// Saves the manufacturing settings as seven key/value rows and, if the process name
        /// changed, renames the related menu entries. The name must be at least 4 characters;
        /// shorter names stop the save with a message.
        /// </summary>
        private void btnUserSettings_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string cp, cy1 = "0", cy2 = "0", tI = "0", tI2 = "0";
            cp = "";
            if (txtMfgProcessName.Text.Length < 4)
            {
                MessageBox.Show("Process Name must be minimum 4 Characters in Length", "Check *Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A failed lookup is ignored, and the ids that were not found keep "0".
            try
            {
                cy1 = lookupIdOnName("select cyId from commodities where commodity=@pName", cmbCommodity.Text, cy1);
                cy2 = lookupIdOnName("select cyId from commodities where commodity=@pName", cmbCommodity2.Text, cy2);
                tI = lookupIdOnName("select statusId from mfgTripstatus where fstatus=@pName", cmbStatus4.Text, tI);
                tI2 = lookupIdOnName("select tripId from mfgTripNames where mfgTrip=@pName", cmbMfgTrip4.Text, tI2);
            }
            catch (Exception ex)
            {

            }

            // The transaction covers only the seven update_entryValue calls, which commit or roll
            // back together. cmdW is tied to it through the Transaction property.
            SqlTransaction myTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = myTrans;//ACTION..

            try {
                cmdW.CommandText = "update_entryValue";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50);
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40);
                
                mainPgbar.Value = 100;

                // Each line reuses the same two parameters. It sets the registry key and its
                // value, then runs the command once.
                cmdW.Parameters[0].Value = "mfgInputCommodityId"; cmdW.Parameters[1].Value = cy1; cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "mfgOutputCommodityId"; cmdW.Parameters[1].Value = cy2; cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "mfgProcessName"; cmdW.Parameters[1].Value = txtMfgProcessName.Text; cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "mfgDfOutputQty"; cmdW.Parameters[1].Value = txtDfOutputQty.Text; cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "mfgDfStatusId"; cmdW.Parameters[1].Value = tI; cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "mfgDfTripId"; cmdW.Parameters[1].Value = tI2; cmdW.ExecuteNonQuery();
                cp = chkSingleStageMfgProcess.Checked ? "1" : "0"; cmdW.Parameters[0].Value = "singleStageMfgProcess"; cmdW.Parameters[1].Value = cp; cmdW.ExecuteNonQuery();

                mainPgbar.Value = 100;
                myTrans.Commit();
            
                // The new name is compared with the text held in the Tag. The menubar rows are
                // rewritten only when they differ, after the settings are already committed.
                if (!(txtMfgProcessName.Tag.ToString()).Equals(txtMfgProcessName.Text))
                {
                    // The six statements update the menu rows with displayOrder 10592 to 10597,
                    // putting the new process name into the menu and form captions. Each formName
                    // is a semicolon-separated string.
                    cp = "update menubar set mainMenu=@pProcessName where displayOrder between 10592 and 10597;"+
                            "update menubar set subMenuA=@pProcessName + ' Master',formName=@pProcessName + " +
                            "' Master [New & Master Settings Etc];BakeTripMaster;164;master' where displayOrder=10593;"+
                        "update menubar set formName='Raw Matrials to ' + @pProcessName + " +
                                "' Unit;StockTransfer;5;consumption:169;' where displayOrder=10594;"+
                        "update menubar set formName='Finished Products to Stock from ' + @pProcessName + " +
                                "' Unit;StockTransfer;170;finished:1;' where displayOrder=10595;"+
                        "update menubar set formName='Finished Products Report;StockTransferReport;170;finished' where displayOrder=10596;"+
                        "update menubar set formName='Reports on Raw Materials to ' + @pProcessName + " +
                           "' Unit;StockTransferReport;169;consumption' where displayOrder=10597;";

                    cmdT.CommandText = cp;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@pProcessName", txtMfgProcessName.Text);
                    cmdT.ExecuteNonQuery();
                }

                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            {
                // After Commit the transaction's Connection is null. A failure in the menu update
                // therefore skips Rollback, and the committed settings stay saved; only the
                // message is shown.
                if (myTrans.Connection != null) myTrans.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
