/*
 * Shows one patient's course in hospital, looked up by patient number, as a single list of dated
 * entries. The search handler runs a chain of stored procedures on the shared command cmdR and
 * passes each reader to fillGrid, which appends rows to g1. It then drops the blank row that
 * clearControls left, sorts, numbers the rows and lays a LinkLabel over each one. Clicking a g1
 * row fills g2 with that entry's details, and clicking its LinkLabel opens the matching entry
 * form. The g1 rows are also the source for the Excel and PDF exports, so every step reads the
 * same hidden columns 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using Phrase = iTextSharp.text.Phrase;

namespace Welsaren
{
    public partial class PatientHistory : Form
    {

        private string fmtStr = "{0:0.00}";
        /// <summary>
        /// Scratch string shared by several handlers: the drive-error message in both exports and
        /// the lab entry number looked up in linkLabel1_Click.
        /// </summary>
        private string temp = "";
        /// <summary>
        /// Every query on this form reuses this one command, changing only CommandText and
        /// Parameters. Each handler must therefore clear and rebuild the parameters before it runs
        /// a different procedure.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        /// <summary>
        /// Id of the patient found by the last search; 0 means none was found. g1_CellClick sends
        /// it to the detail procedures, so it must match the rows now shown in g1.
        /// </summary>
        private int patientId;
        /// <summary>
        /// One LinkLabel per g1 row, created by the search handler. clearControls removes and
        /// disposes them before the next search adds new ones.
        /// </summary>
        private LinkLabel[] lnk;

        public PatientHistory()
        {
            InitializeComponent();
            // Double buffering together with the extended style set in CreateParams reduces
            // flicker when the grids and overlaid link labels repaint.
            this.DoubleBuffered = true;
        }

        protected override CreateParams CreateParams
        {
            get {
                CreateParams cp = base.CreateParams;
                // ORs an extra bit into the window's extended style; the base class reads
                // CreateParams when the handle is created, so the bit applies from the first
                // paint.
                cp.ExStyle |= 0x02000000;
                return cp;
            }

        }

        /// <summary>
        /// Sets up the two commands, the grid layouts and the registry-driven defaults. It must run
        /// before any search, because every handler uses cmdR without checking it for null.
        /// </summary>
        private void PatientHistory_Load(object sender, EventArgs e)
        {
            // Both commands share the module-wide connection DbModule.con, which must already be
            // open when the form loads because ExecuteScalar and ExecuteReader are called on it
            // directly.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            // Overrides the designer's dd-MMM-yyyy format. The start date defaults to one month
            // before CModule.systemDate, so a search with no date change covers about the last
            // month.
            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = "dd-MM-yyyy";
            dtpFromDate.Text = CModule.systemDate.AddMonths(-1).ToLongDateString();
            // Column layout that fillGrid, the exports and the click handlers all depend on: 0 row
            // number, 1 record id, 2 key name choosing the detail query, 3 date text, 4 history
            // text, 5 day offset. Changing the order breaks every one of those index lookups.
            g1.ColumnCount = 6;
            g1.Columns[0].HeaderText = "S#";
            g1.Columns[1].HeaderText = "primaryField";
            g1.Columns[2].HeaderText = "FieldName";
            g1.Columns[3].HeaderText = "Date";
            g1.Columns[4].HeaderText = "Patient History";
            g1.Columns[5].HeaderText = "DateId";


            g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[0].Width = 60;
            g1.Columns[3].Width = 80;
            // The id, key-name and day-offset columns are given width 0 and hidden, but they stay
            // in the rows as data. The visible widths 60 + 80 + 715 = 855 roughly fill the
            // 841-pixel grid.
            g1.Columns[1].Width = 0;
            g1.Columns[2].Width = 0;
            g1.Columns[4].Width =  715;
            g1.Columns[5].Width = 0;
            g1.Columns[1].Visible = false;
            g1.Columns[2].Visible = false;
            g1.Columns[5].Visible = false;


            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);

            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            g2.BackgroundColor = this.BackColor;
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g2.EditMode = DataGridViewEditMode.EditProgrammatically;

            txtPatientNo.CharacterCasing = CharacterCasing.Upper;
            lblDoctor.Visible = false;
            lblDepartment.Visible = false;
            try { 
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "PatientNoCaption";
                // The caption over the patient number box comes from the registry entry
                // PatientNoCaption. If this call or either lookup below throws, the empty catch
                // keeps whatever was already set, including the designer caption.
                this.lblPatientNo.Text = cmdR.ExecuteScalar().ToString();
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='paisaHas2DigitsOnly'") == "1")
	            {
                fmtStr = "{0:0.00}";
	            }
                else
	            {
                fmtStr = "{0:0.00}";
	            }
                // Prefills the search box with the registry's defaultPatientNo, so a user can
                // press Search straight away.
                txtPatientNo.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='defaultPatientNo'");
            }
            catch (Exception) { }
            try
            {
                // The background image file is chosen by DbModule.rensalin. A missing file only
                // skips the image because the exception is swallowed.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
            }
            catch (Exception) { }
        }



        /// <summary>
        /// Runs only when the box is not empty. It loads the patient header, rejects unknown
        /// patients, then fills g1 from ten history procedures in a fixed sequence. After that it
        /// removes the blank first row, sorts, numbers and adds link labels. Any exception closes
        /// an open reader and shows its message.
        /// </summary>
        private void btnSearchPatientNo_Click(object sender, EventArgs e)
        {
            SqlDataReader rdr = null;
            string patientType = "";
            if (!txtPatientNo.Text.Equals(""))
            {
                try
                {
                    
                    // Reset first, so a failed or invalid search leaves no rows, labels or header
                    // values from the previous patient on screen.
                    clearControls();
                    patientId = 0;
                    cmdR.CommandText = "select_patientDetails_on_patientNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = txtPatientNo.Text.Trim();
                    rdr = cmdR.ExecuteReader();
                    // Only the first returned row is read. If none comes back, patientId stays 0
                    // and the check below stops the search.
                    if (rdr.Read())
                    {
                        lblPatient.Text = rdr["patient"].ToString();
                        if (rdr["guardian"] != DBNull.Value)
                        {
                            lblGuardian.Text = rdr["guardian"].ToString();
                        }
                        // For statusId 49 the IP number label shows the first 9 characters of
                        // statusDate; any other status shows NA. Either value is replaced later if
                        // the last-admission query returns a row.
                        if (int.Parse(rdr["statusId"].ToString()) == 49)
                        {
                            lblIpNo.Text = rdr["statusDate"].ToString().Substring(0, 9);
                        }
                        else
                        {
                            lblIpNo.Text = "NA";
                        }
                        lblGender.Text = rdr["sex"].ToString();
                        patientId = int.Parse(rdr["patientId"].ToString());
                        lblDob.Text = rdr["age"].ToString();
                        lblStatus.Text = rdr["fstatus"].ToString();
                        patientType = rdr["patientType"].ToString();
                        lblDoctor.Text = rdr["employee"].ToString();
                        lblDepartment.Text = rdr["category"].ToString();
                }
                    rdr.Close();
                    // A patient who was not found (patientId 0) or whose patientType is E or U is
                    // reported in status strip item 4 and nothing is loaded.
                    if (patientId == 0 || patientType == "E" || patientType == "U")
                    {
                        ((MainForm)this.ParentForm).statusStrip.Items[4].Text = "Invalid Patient No..";
                        return;
                    }
                    // These two parameters are shared by every history procedure below, which only
                    // swap CommandText. The service and lab procedures also take @pDc.
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
                    // The last-admission query reads only ipNo from its first row; if there is no
                    // row, the label keeps the value set above.
                    cmdR.CommandText = "get_last_admission_details_on_patientId";
                    rdr = cmdR.ExecuteReader();
                    if (rdr.Read())
                    {
                        lblIpNo.Text = rdr["ipNo"].ToString();
                    }
                    rdr.Close();
                    cmdR.CommandText = "select_PatientRegnHistory_patientId";
                    rdr = cmdR.ExecuteReader();
                    fillGrid(rdr);
                    rdr.Close();

                    cmdR.CommandText = "select_PatientBookingHistory_patientId";
                    rdr = cmdR.ExecuteReader();
                    fillGrid(rdr);
                    rdr.Close();


                    cmdR.CommandText = "select_PatientSurgeryMasterHistory_patientId";
                    rdr = cmdR.ExecuteReader();
                    fillGrid(rdr);
                    rdr.Close();

                    // @pDc is added after the surgery query and sent to the service and lab
                    // queries.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                    cmdR.CommandText = "select_PatientServiceRegisterHistory_patientId";
                    rdr = cmdR.ExecuteReader();
                    fillGrid(rdr);
                    rdr.Close();

                    cmdR.CommandText = "select_PatientLabTestHistory_patientId";
                    rdr = cmdR.ExecuteReader();
                    fillGrid(rdr);
                    rdr.Close();

                    // The parameters are rebuilt without @pDc before the remaining procedures,
                    // which are given only the patient id and the from-date.
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
                    cmdR.CommandText = "select_PatientRoomAllotmentHistory_patientId";
                    rdr = cmdR.ExecuteReader();
                    fillGrid(rdr);
                    rdr.Close();

                    cmdR.CommandText = "select_PatientRoomVisitHistory_patientId";
                    rdr = cmdR.ExecuteReader();
                    fillGrid(rdr);
                    rdr.Close();

                    cmdR.CommandText = "select_prescriptiondetails_patientId";
                    rdr = cmdR.ExecuteReader();
                    fillGrid(rdr);
                    rdr.Close();


                    cmdR.CommandText = "select_Payment_Details_PatientId";
                    rdr = cmdR.ExecuteReader();
                    fillGrid(rdr);
                    rdr.Close();

                    cmdR.CommandText = "select_dischargePayment_Details_PatientId";
                    rdr = cmdR.ExecuteReader();
                    fillGrid(rdr);
                    rdr.Close();
                    //removed blank row
                    if (g1.Rows.Count > 0)
                    {
                        DataGridViewRow dr_row = g1.Rows[0];
                        g1.Rows.Remove(dr_row);
                    }
                    // Sorting happens before the numbering loop, so S# follows the sorted order.
                    // The call toggles: if g1 is already sorted ascending on column 4 it sorts
                    // descending instead.
                    btnSort_Click(sender, e);


                    int i;
                    // Every row gets its 1-based number in place of the "0" set by fillGrid.
                    for (i = 0; i < g1.RowCount ; i++)
                    {
                        g1.Rows[i].Cells[0].Value = (i+1).ToString();
                    }
                    // The labels are children of g1 placed at fixed pixel offsets, not inside
                    // cells. Row i sits at Top = 30 + 22·i, so row 0 is at 30 and row 2 at 74,
                    // which assumes 22-pixel rows starting below the header.
                    lnk = new LinkLabel[g1.RowCount];
                    for (i = 0; i < g1.RowCount; i++)
                    {
                        lnk[i] = new LinkLabel();
                        lnk[i].Size = new Size(15, 15);
                        lnk[i].Left = 15;
                        lnk[i].Top = 30 + i * 22;
                        // The Tag keeps the row index, but linkLabel1_Click works from
                        // g1.CurrentRow and does not read the Tag.
                        lnk[i].Tag = i.ToString();
                        // Each label loads its own copy of the search icon from disk;
                        // clearControls disposes these images together with the labels.
                        lnk[i].Image = Image.FromFile(Application.StartupPath + "\\Images\\search1.JPG");
                        g1.Controls.Add(lnk[i]);
                        lnk[i].Click += new EventHandler(linkLabel1_Click);
                    }
                }
                catch (Exception ex) 
                {
                    // The reader may still be open if the exception came from a procedure call or
                    // a read, and the shared connection cannot run the next command while a reader
                    // is open on it.
                    if (rdr != null && !rdr.IsClosed) rdr.Close();
                    MessageBox.Show(ex.Message.ToString());
                }
            }
                    
        }

        /// <summary>
        /// Appends one g1 row for each reader row, in the column order set up in
        /// PatientHistory_Load. The reader must return History, primaryField, FieldName and Date
        /// columns. Any exception ends the loop silently, and the finally block always closes the
        /// reader.
        /// </summary>
        private void fillGrid(SqlDataReader pRdr)
        {
            try
            {
                string[] row_data=null;
                int dtId = 0;
                string res = "";

                while (pRdr.Read())
                {
                    // A row whose History, primaryField and FieldName are all null is skipped
                    // without adding anything.
                    if (pRdr["History"] == DBNull.Value && pRdr["primaryField"] == DBNull.Value && pRdr["FieldName"] == DBNull.Value)
                    {
                    }
                    else
                    {
                        // Day offset from a fixed reference date; a row dated 10 days after that
                        // date gets 10, and earlier dates give negative numbers. A null or
                        // unparsable Date throws, which ends this reader's remaining rows.
                        dtId = ((DateTime.Parse(pRdr["Date"].ToString())).Subtract(DateTime.Parse("31-Dec-2010"))).Days;
                        // Every occurrence of the word Category in the history text is shown as
                        // Dept.
                        res = pRdr["History"].ToString().Replace("Category", "Dept");
                        // Column 0 gets the placeholder "0", which the search handler replaces
                        // with the row number after sorting. The date is stored as long-date text,
                        // so it no longer sorts as a date.
                        row_data = new string[] { "0", pRdr["primaryField"].ToString(), pRdr["FieldName"].ToString(), DateTime.Parse(pRdr["Date"].ToString()).ToLongDateString(),res, dtId.ToString() };
                        g1.Rows.Add(row_data);
                    }
                }
                pRdr.Close();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                pRdr.Close();
            }
        }

        /// <summary>
        /// Chooses a detail procedure from the hidden key name in column 2 and the record id in
        /// column 1, runs it through a data adapter, and binds the first result table to g2. Header
        /// clicks (row index −1) and rows without a key name are ignored.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataAdapter ad = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try
            {
                if (e.RowIndex >= 0 && g1.CurrentRow.Cells[2].Value != null)
                {
                    // Each key sets its own CommandText and parameter list on the shared cmdR.
                    // Registration details use only the stored patientId and not column 1, while
                    // booking, room and lab details also need patientId alongside the row's id.
                    if(g1.CurrentRow.Cells[2].Value.ToString() == "patientId")
                    {
                        cmdR.CommandText = "select_Regn_Details_PatientId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    }
                    if(g1.CurrentRow.Cells[2].Value.ToString() == "tockenId")
                    {
                        cmdR.CommandText = "get_BookingDetails_PatientId_tockenId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pTockenId", SqlDbType.Int).Value = int.Parse(g1.CurrentRow.Cells[1].Value.ToString());
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    }
                    if(g1.CurrentRow.Cells[2].Value.ToString() == "srId")
                    {
                        cmdR.CommandText = "get_ServiceDetails_PatientId_ServiceId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrId", SqlDbType.SmallInt).Value = int.Parse(g1.CurrentRow.Cells[1].Value.ToString());
                        // The service detail query gets the same @pDc value that the search sent
                        // to the service history procedure.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                    }

                    if (g1.CurrentRow.Cells[2].Value.ToString() == "smId")
                    {
                            cmdR.CommandText = "get_SurgeryDetails_smId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = int.Parse(g1.CurrentRow.Cells[1].Value.ToString());
                    }

                    if (g1.CurrentRow.Cells[2].Value.ToString() == "pmId")
                    {
                        cmdR.CommandText = "select_prescriptionSubDetails_on_pmId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPmId", SqlDbType.Int).Value = int.Parse(g1.CurrentRow.Cells[1].Value.ToString());
                    }

                    if(g1.CurrentRow.Cells[2].Value.ToString() == "brId")
                    {
                        cmdR.CommandText = "get_RoomAllotmentDetails_patientId_brId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pBrId", SqlDbType.SmallInt).Value = int.Parse(g1.CurrentRow.Cells[1].Value.ToString());
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    }
                    if(g1.CurrentRow.Cells[2].Value.ToString() == "rvId")
                    {
                        cmdR.CommandText = "select_RoomVisitDetails_patientId_rvId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pRvId", SqlDbType.SmallInt).Value = int.Parse(g1.CurrentRow.Cells[1].Value.ToString());
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    }
                    if(g1.CurrentRow.Cells[2].Value.ToString() == "labId")
                    {
                        cmdR.CommandText = "select_LabTestDetails_patientId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pLabId", SqlDbType.Int).Value = int.Parse(g1.CurrentRow.Cells[1].Value.ToString());
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    }
                    // Payment and Discharge rows both use the payment-history procedure; the id in
                    // column 1 is sent as @pCrId.
                    if (g1.CurrentRow.Cells[2].Value.ToString() == "Payment" || g1.CurrentRow.Cells[2].Value.ToString() == "Discharge")
                    {
                        cmdR.CommandText = "get_Payment_History_crId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCrId", SqlDbType.SmallInt).Value = int.Parse(g1.CurrentRow.Cells[1].Value.ToString());
                    }



                    // The adapter runs cmdR as it stands, so the selected branch must have reset
                    // both CommandText and Parameters. The first result table replaces whatever g2
                    // showed before.
                    ad.SelectCommand = cmdR;
                    ad.Fill(ds);
                    g2.DataSource = ds.Tables[0];
                    
                    for (int i = 0; i < g2.ColumnCount; i++)
                    {
                        // Columns after index 13 are hidden only when column 1 of the current row
                        // holds the text srcId. Every column is then sized to its displayed cells.
                        if (g1.CurrentRow.Cells[1].Value.ToString() == "srcId" && i > 13)
                        {
                            g2.Columns[i].Visible = false;
                        }
                        g2.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.DisplayedCells);
                    }


                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Returns an empty string and writes nothing to sw.
        /// </summary>
        private string insertReportHead(string reportFor, StreamWriter sw)
        {
            return "";

        }

        /// <summary>
        /// Writes str to sw in lines of at most 87 characters, ending each full line with a hyphen.
        /// Only the first strLength characters are used: for strLength 10 the first 10 characters
        /// go out as one line and the rest are dropped. For a long string, characters 1–86 are
        /// collected and the 87th is written with them plus "-", then counting restarts. Always
        /// returns an empty string.
        /// </summary>
        private string splitString(int strLength, string str, StreamWriter sw)
        {
            int lineCount;
            // lineCount is counted down once per written line but is not read anywhere else.
            lineCount = strLength / 87;
            int cnt = 1;
            string tempStr = "";

            char char1;
            string nstr = str;
            for (int i = 0; i < nstr.Length; i++)
            {
                char1 = nstr[i];
                if (cnt <= strLength)
                {
                    if (cnt < 87)
                    {
                        tempStr += char1.ToString();
                        cnt++;
                    }
                    else
                    {
                        sw.WriteLine(tempStr + char1 + "-" + DbModule2.spc(tempStr.Length, 87));
                        cnt = 1;
                        tempStr = "";
                        lineCount = lineCount - 1;
                    }
                }
            }
            // The last, shorter piece is written without a hyphen. An empty str still produces one
            // line.
            sw.WriteLine(tempStr + DbModule2.spc(tempStr.Length, 87));
            return "";
        }

        /// <summary>
        /// Clears the patient header labels, removes the previous link labels and resets both
        /// grids. The status message is cleared too, which requires the form to be hosted in a
        /// MainForm. Any exception, such as a missing parent form, is swallowed, so the reset can
        /// stop partway.
        /// </summary>
        private void clearControls()
        {
            try
            {
                lblIpNo.Text = "";
                lblDob.Text = "";
                lblGender.Text = "";
                lblGuardian.Text = "";
                lblPatient.Text = "";
                if (lnk != null)
                {
                    foreach (LinkLabel oldLnk in lnk)
                    {
                        if (oldLnk == null) continue;
                        g1.Controls.Remove(oldLnk);
                        // The icon images are disposed along with the labels so each search does
                        // not keep the previous set of images loaded.
                        if (oldLnk.Image != null) oldLnk.Image.Dispose();
                        oldLnk.Dispose();
                    }
                }
                g1.DataSource = null;
                // Setting RowCount to 1 leaves a single empty row. The search handler relies on it
                // being row 0 and removes it after the history rows are appended.
                g1.RowCount = 1;
                g2.DataSource = null;
                g2.RowCount = 1;
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = "";
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Copies g1 into an Excel sheet below a company heading, saves it as Treatment_History.xls
        /// in the configured printing-media folder and opens it through the shell. Failures to
        /// write or open the file show a drive message and stop; other errors show the message and
        /// source.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            int i = 0;int j = 0;int r=0;
            int trows = 0;  int maxCols = 0;
            string printMedia;
            printMedia = "";

            //company name
            string cname = "";
            string cname2 = "";
            string cname3 = "";
  

            ExcelLibrary.ExcelDocument ws = new ExcelLibrary.ExcelDocument();
            DataGridViewRow dgrow;

            Font fontA = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            Font fontB = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            Font fontC = new System.Drawing.Font("Arial", 10, FontStyle.Bold);

            try
            {
                cname = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                cname2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                cname3 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                printMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];

                trows = g1.RowCount;
                maxCols = g1.ColumnCount;


                // The workbook's user name is taken from status strip item 0 of the hosting
                // MainForm.
                ws.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;

                ws.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                ws.ColumnWidth(0, 120);
                ws.ColumnWidth(1, 150);
                ws.ColumnWidth(2, 150);
                ws.ColumnWidth(3, 120);
                ws.ColumnWidth(4, 150);
                ws.ColumnWidth(5, 180);
                ws.ColumnWidth(6, 180);
                ws.ColumnWidth(7, 180);
                ws.ColumnWidth(8, 80);
                ws.ColumnWidth(9, 80);
                ws.ColumnWidth(10, 80);
                ws.ColumnWidth(11, 80);
                ws.ColumnWidth(12, 80);
                ws.ColumnWidth(13, 60);

                // Sheet rows 1 and 5 get the larger font and rows 2–4 the smaller one, all dark
                // red and centred, across as many columns as g1 has.
                for (i = 1; i <= 5; i++)
                {
                    for (j = 0; j < maxCols; j++)
                    {
                        if (i == 1 || i == 5)
                        {
                            ws[i, j].Font = fontA;
                        }
                        else
                        {
                            ws[i, j].Font = fontB;
                        }
                        ws[i, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        ws[i, j].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                    }
                }


                ws[1, 2].Value = cname;
                ws[2, 2].Value = cname2;
                ws[3, 2].Value = cname3;
                ws.WriteCell(4, 2, "");


                ws[5, 2].Font = fontB;
                ws.WriteCell(5, 2, "Treatment History [" + txtPatientNo.Text.Trim() + " - " + lblPatient.Text + "]");

                // Only grid columns from index 2 onward are exported, each moved one sheet column
                // left. With the 6 grid columns, key name, date, history and day offset go to
                // sheet columns 1–4 under the headers on row 7.
                for (j = 2; j < maxCols; j++)
                {
                    ws[7, j - 1].Font = fontC;
                    ws[7, j - 1].Value = g1.Columns[j].HeaderText.ToString();
                }

                // Data starts on sheet row 8, one row per g1 row in its current sorted order; null
                // cells become empty text.
                for (i = 0, r = 8; i < trows; i++, r++)
                {
                    dgrow = g1.Rows[i];
                    for (j = 2; j < maxCols; j++)
                    {
                        ws[r, j - 1].Value = (dgrow.Cells[j].Value != null ? dgrow.Cells[j].Value.ToString() : "");
                    }
                }
 
                try
                {
                    // printMedia is put directly in front of the file name, so the configured
                    // value must end with a path separator.
                    FileStream fs = new FileStream(printMedia + "Treatment_History.xls", FileMode.Create);
                    ws.Save(fs);
                    fs.Close();
                    Process p = new Process();
                    p.StartInfo = new ProcessStartInfo(printMedia + "Treatment_History.xls");
                    p.Start();
                }
                catch (Exception ex)
                {
                    // An exception text containing "privilege" gets the fixed advice to use
                    // another drive; any other error shows its message with the folder that was
                    // used.
                    temp = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((ex.ToString().Contains("privilege") ? temp : ex.Message.ToString() + " " + printMedia + " [To Change this, See Printer Settings->Printing Media]")
                        , "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception ex)
            {
                string errStr;
                errStr = "Error: ";
                errStr += ex.Message;
                errStr += " Line: ";
                errStr += ex.Source;
                MessageBox.Show(errStr, "Error");
            }
        }

        /// <summary>
        /// Clears the screen the same way a new search does and also empties the patient number
        /// box.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearControls();
            txtPatientNo.Text = "";
        }

        /// <summary>
        /// Before closing, frees this form's slot in CModule.displayorder. The Tag is expected to
        /// be text with the slot number after the first semicolon; for example a Tag of "a;3" sets
        /// the first displayorder entry equal to 3 back to 0. A missing or badly formed Tag skips
        /// this step and the form still closes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
              string[] dispDtl= this.Tag.ToString().Split(';');
              // The loop runs only when the Tag had at least two parts, and it stops at the first
              // matching entry.
              for (int i = 0; i < (CModule.displayorder.Length) && dispDtl.Length>1; i++)
              {
                  if (CModule.displayorder[i] == int.Parse(dispDtl[1])) { CModule.displayorder[i] = 0; break; }
              }

            }
            catch (Exception ex) { }
              
            Close();
        }

        /// <summary>
        /// Enter moves focus to the Search button without clicking it. Only letters, digits,
        /// backspace (8) and '/' reach the box. Enter is not in that set either, so it is marked
        /// handled and no character is added.
        /// </summary>
        private void txtPatientNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnSearchPatientNo.Focus();
            }

            if (!(char.IsDigit(e.KeyChar) || char.IsLetter(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '/'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds PatientHistoryReport.pdf in the printing-media folder. An outer 5-column table
        /// holds the heading and patient lines, and a 3-column table lists the g1 rows. The file is
        /// then opened through the shell. An open-file or access error gets a specific message, and
        /// anything else shows the exception text.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            string printMedia, cname, cname2;
            printMedia = "";
            cname = "";
            cname2 = "";
            string fontB = "0";
            int fontS = 0;
            int i, j, rowNo; string subHeading;
            int adv = 4;
            DataGridViewRow dgrow;
            string gender = "";
            System.Globalization.TextInfo tinfo1 = new System.Globalization.CultureInfo("en-us", false).TextInfo;

            // The subtitle shows the picker's displayed text, so it follows the dd-MM-yyyy format
            // set in PatientHistory_Load.
            subHeading = " Course in Hospital from " + dtpFromDate.Text;
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50f, 50f, 50f, 35f);

            // font preference master.
            iTextSharp.text.Font font1 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);

            iTextSharp.text.Font font2 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 0f);

            iTextSharp.text.Font font3 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);

            iTextSharp.text.Font font4 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);

            iTextSharp.text.Font font5 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);

            iTextSharp.text.Font fonth = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);

            iTextSharp.text.Font ford = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL);

            try
            {
                cname = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                cname2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                printMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];

                fontB = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                // The body text size and boldness come from the registry. A missing or non-numeric
                // size makes int.Parse throw, and the outer catch then shows the message.
                fontS = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));

                iTextSharp.text.Font font6 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, fontS, (fontB.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL));

                iTextSharp.text.pdf.PdfWriter wr;
                TwoColumnHeaderFooter hf1;
                try
                {
                    // Creating the writer opens the file with FileMode.Create, so an existing
                    // report is overwritten, or the call fails if another program holds the file.
                    // That failure is reported here and the method returns before anything is
                    // written.
                    wr = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, new FileStream(printMedia + "PatientHistoryReport.pdf", FileMode.Create));
                    hf1 = new TwoColumnHeaderFooter();
                    wr.PageEvent = hf1;
                    doc.Open();
                }
                catch (Exception ex)
                {
                    temp = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((ex.ToString().Contains("privilege") ? temp : ex.Message.ToString() + " " + printMedia + " [To Change this, See Printer Settings->Printing Media]")
                        , "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Each heading cell spans all 5 columns, so every line of the heading fills a full
                // table row.
                iTextSharp.text.pdf.PdfPTable mtable = new iTextSharp.text.pdf.PdfPTable(5);
                mtable.WidthPercentage = 100;

                //heading
                iTextSharp.text.pdf.PdfPCell hcell = new iTextSharp.text.pdf.PdfPCell();
                // With showCustomerLogo set to 1, the logo cell is added first with a row span of
                // 5.
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
                {
                    string path = System.Windows.Forms.Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    System.Drawing.Image ig = System.Drawing.Image.FromFile(path);
                    iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(ig, System.Drawing.Imaging.ImageFormat.Jpeg);
                    gif.ScaleAbsolute(100, 61);
                    gif.Border = iTextSharp.text.Rectangle.LEFT_BORDER | iTextSharp.text.Rectangle.TOP_BORDER | iTextSharp.text.Rectangle.RIGHT_BORDER | iTextSharp.text.Rectangle.BOTTOM_BORDER;
                    gif.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    gif.BorderWidth = 1f;
                    hcell = new iTextSharp.text.pdf.PdfPCell(gif);
                    hcell.Rowspan = 5;
                    mtable.AddCell(hcell);
                }
                // Company name and second line are centred; the empty spanning cells that follow
                // only add vertical space before the title.
                hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase(cname, font1));
                hcell.BorderWidth = 0;
                hcell.Colspan = 5;
                hcell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                mtable.AddCell(hcell);

                hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase(cname2, font5));
                hcell.BorderWidth = 0;
                hcell.Colspan = 5;
                hcell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                mtable.AddCell(hcell);

                // create spaces b/w header and titel
                for (i = 0; i < 3; i++)
                {
                    hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase("", font5));
                    hcell.BorderWidth = 0;
                    hcell.Colspan = 5;
                    hcell.Rowspan = 2;
                    hcell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    mtable.AddCell(hcell);
                }

                //title
                hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase(subHeading, font3));
                hcell.BorderWidth = 0;
                hcell.Colspan = 5;
                hcell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                mtable.AddCell(hcell);

                //space
                for (i = 0; i < 2; i++)
                {
                    hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase("", font5));
                    hcell.BorderWidth = 0;
                    hcell.Colspan = 5;
                    hcell.Rowspan = 2;
                    hcell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    mtable.AddCell(hcell);
                }
                // Any gender text other than M is printed as FEMALE.
                gender = (lblGender.Text.Equals("M") ? "MALE" : "FEMALE");
                hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase("Patient:" + txtPatientNo.Text.Trim() + "," + lblPatient.Text + "," + lblDob.Text + "," + gender + "," + lblGuardian.Text, fonth));
                hcell.BorderWidth = 0;
                // The patient line spans adv = 4 of the 5 columns, as does the spacer that follows
                // it. The Doctor and Dept cells below use 3 + 2 = 5 columns.
                hcell.Colspan = adv;
                mtable.AddCell(hcell);

                //space
                hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase("", font5));
                hcell.BorderWidth = 0;
                hcell.Colspan = adv;
                hcell.Rowspan = 2;
                hcell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                mtable.AddCell(hcell);

                hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase("Doctor:" + lblDoctor.Text, fonth));
                hcell.BorderWidth = 0;
                hcell.Colspan = 3;
                mtable.AddCell(hcell);

                hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase("Dept:" + lblDepartment.Text, fonth));
                hcell.BorderWidth = 0;
                hcell.Colspan = 2;
                hcell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                mtable.AddCell(hcell);
                // blank space.
                hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase("", font5));
                hcell.BorderWidth = 0;
                hcell.Colspan = adv;
                hcell.Rowspan = 2;
                hcell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                mtable.AddCell(hcell);
                #region Creating a table

                iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(3);
                table.WidthPercentage = 100f;
                // Relative widths 0.75 : 3 : 12 give the history column about 76% of the width (12
                // of 15.75).
                table.SetWidths(new float[] { 0.75f, 3, 12 });
                table.SpacingBefore = 4f;

                string[] heading = { "S#", "Date", "Patient History" };

                for (j = 0; j < 3; j++)
                {
                    hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase(heading[j]));
                    hcell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    hcell.HorizontalAlignment = 1;
                    table.AddCell(hcell);
                }

                rowNo = 1;
                // The first row is a header row that is repeated on each new page.
                table.HeaderRows = 1;

                for (i = 0; i < g1.RowCount; i++)
                {
                    dgrow = g1.Rows[i];

                    // Rows are copied until the first one with an empty id in column 1, and the
                    // printed S# counts only the copied rows. A row whose column 1 is null throws
                    // at ToString and ends the export through the outer catch.
                    if (dgrow.Cells[1].Value.ToString().Equals(""))
                    {
                        break;
                    }

                    hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase(rowNo.ToString(), font6));
                    hcell.HorizontalAlignment = 1;
                    table.AddCell(hcell);

                    hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase(dgrow.Cells[3].Value.ToString(), font6));
                    table.AddCell(hcell);

                    hcell = new iTextSharp.text.pdf.PdfPCell(new Phrase(dgrow.Cells[4].Value.ToString(), font6));
                    table.AddCell(hcell);


                    rowNo++;
                }
                #endregion

                doc.Add(mtable);
                // The heading table goes in before the history table. Closing the document
                // finishes the file, which must happen before it is opened below.
                doc.Add(table);
                doc.Close();

                Process p = new Process();
                p.StartInfo = new ProcessStartInfo(printMedia + "PatientHistoryReport.pdf");
                p.Start();
            }
            catch (Exception ex)
            {
                // These checks search the full exception text, so a message about the file being
                // used by another process means the previous report is still open.
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        private void g1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Sorts g1 on the history text in column 4. A repeated call while it is ascending on that
        /// column switches to descending, and any other state gives ascending. The header glyph is
        /// updated to match.
        /// </summary>
        private void btnSort_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewColumn newColumn = g1.Columns[4];
                DataGridViewColumn oldColumn = g1.SortedColumn;
                ListSortDirection direction;

                // If oldColumn is null, then the DataGridView is not sorted.
                if (oldColumn != null)
                {
                    // Sort the same column again, reversing the SortOrder.
                    if (oldColumn == newColumn && g1.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                    {
                        direction = ListSortDirection.Descending;
                    }
                    else
                    {
                        // Sort a new column and remove the old SortGlyph.
                        direction = ListSortDirection.Ascending;
                        // When g1 was sorted on another column, that column's glyph is cleared
                        // before column 4 takes over.
                        oldColumn.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                    }
                }
                else
                {
                    direction = ListSortDirection.Ascending;
                }

                // Sort the selected column.
                g1.Sort(newColumn, direction);
                newColumn.HeaderCell.SortGlyphDirection =
                    direction == ListSortDirection.Ascending ?
                    System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.Descending;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Opens the form that matches the current row's key name, passing its context in the Tag
        /// as semicolon-separated text that begins with or contains courseInHospInner. Only
        /// patientId, tockenId, labId and srId rows open anything. The handler uses g1.CurrentRow,
        /// so it acts on the selected row, not necessarily the row the label sits over.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            string comparam1 = "";
            int labEntryNo = 0, serviceId = 0;
            string tempServiceName ="";
            SqlDataReader rdr=null;
            string service_group = "";
            string patientNo="", patientName="", tregDate="", tDoctor="";
            try
            {

                if(g1.CurrentRow.Cells[2].Value.ToString()== "patientId")
                    {
                    comparam1 = txtPatientNo.Text.Trim();
                    new PatientRegistration() { Tag = "courseInHospInner;" + comparam1 }.ShowDialog();
                }
                else if (g1.CurrentRow.Cells[2].Value.ToString() == "tockenId")
                {
                    patientNo = txtPatientNo.Text.Trim();
                    patientName = lblPatient.Text;
                    #region tocken register details
                    cmdR.CommandText = "select_tokenRegister_details_on_tockenId";
                    cmdR.Parameters.Clear();
                    // The token id is passed as text to a SmallInt parameter, so the provider
                    // converts it when the command runs.
                    cmdR.Parameters.Add("@pTockenId", SqlDbType.SmallInt).Value = g1.CurrentRow.Cells[1].Value.ToString();
                    rdr = cmdR.ExecuteReader();
                    // When several rows come back, the date and doctor from the last one are used.
                    while (rdr.Read())
                    {
                        tregDate = rdr["Date"].ToString();
                        tDoctor = rdr["Doctor"].ToString(); 
                    }
                    rdr.Close();
                    #endregion

                    new RoomAllotment() { Tag = "courseInHospInner;" + patientNo + ";" + patientName + ";" + tregDate + ";" + tDoctor }.ShowDialog();
                }
                else if (g1.CurrentRow.Cells[2].Value.ToString() == "labId")
                {
                    comparam1 = g1.CurrentRow.Cells[1].Value.ToString();
                    int labIdValue;
                    // A non-numeric id leaves labIdValue at 0, and the lookup then runs with labId
                    // =0.
                    int.TryParse(comparam1, out labIdValue);

                    temp = DbModule.getSingleFieldT("labMaster", "entryNo", "labId =" + labIdValue);

                    new LabMaster() { Tag = "courseInHospInner;" + temp }.ShowDialog();
                }
                else if (g1.CurrentRow.Cells[2].Value.ToString() == "srId")
                {
                    comparam1 = g1.CurrentRow.Cells[1].Value.ToString();
                    #region get Service Details
                    cmdR.CommandText = "select_service_details_on_srId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSrId", SqlDbType.SmallInt).Value = comparam1;
                    rdr = cmdR.ExecuteReader();
                    // The last returned row supplies the group, entry number, service id and name.
                    // If no rows return, the CheckUp form gets an empty group and zeros.
                    while (rdr.Read())
                    {
                            service_group = rdr["serviceGroup"].ToString();
                        labEntryNo = int.Parse(rdr["entryNo"].ToString());
                        serviceId = int.Parse(rdr["serviceId"].ToString());
                        tempServiceName = rdr["serviceName"].ToString();
                    }
                    rdr.Close();
                    #endregion

                    // Groups containing RADIOLOGY, MINOR PROCEDURES or OTHER TESTS are shortened
                    // to Radio, Minor and Others; any other group text goes into the Tag
                    // unchanged.
                    if (service_group.Contains("RADIOLOGY"))
                    {
                        service_group = "Radio";
                    }
                    else if (service_group.Contains("MINOR PROCEDURES"))
                    {
                        service_group = "Minor";
                    }
                    else if (service_group.Contains("OTHER TESTS"))
                    {
                        service_group = "Others";
                    }

                    // The Tag order is group, courseInHospInner, entry number, service id and
                    // service name.
                    new CheckUp() { Tag = service_group + ";" + "courseInHospInner" + ";" + labEntryNo + ";" + serviceId + ";" + tempServiceName }.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Errors here only close any reader left open, so that cmdR can use the shared
                // connection again; no message is shown.
                if (rdr != null && !rdr.IsClosed) rdr.Close();
            }
        }
    }
}
