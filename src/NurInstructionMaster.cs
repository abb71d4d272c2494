/*
 * Runs a nursing-instruction form that loads today's unissued instruction headers and shows one
 * patient's prescription or instruction lines on demand. Sales_Load reads app settings, then
 * either builds the working form or trims it to the settings page, depending on whether the form's
 * Tag contains "settings". On the working path, one UNION query tagged by ftype fills the doctor
 * combo, the autocomplete lists and the g3 list of patients. Clicking a g3 row runs g3_CellClick,
 * which calls btnPatientSearch_Click for patient details and then fills g4, and sometimes g1, from
 * stored procedures. Every handler reuses the shared cmdR command and mainPgbar, so Sales_Load
 * must set their connection and command type first.
 */
using System;
using System.IO;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class NurInstructionMaster : Form
    {
        int prevg1C=-1, prevg1R=-1;
        /// <summary>
        /// Column 12 of g3, the same index as pl3. g3_CellClick caches the pending-list caption in
        /// this cell so a second click on the row skips the count query.
        /// </summary>
        int pLh = 12;
        /// <summary>
        /// Column positions in g1: with sl = 0, the three columns are serial, instruction and
        /// remarks, matching g1.ColumnCount = 3 and the widths set from txtSl, txtInstruction and
        /// txtRemarks2.
        /// </summary>
        int it = 1, rm2 = 2;
        /// <summary>
        /// Column 0 holds the serial number in each grid. g1R is reset to 0 on every g3 click.
        /// </summary>
        int sl = 0, sl3 = 0, sl4 = 0, sl5 = 0, g1R = 0;
        /// <summary>
        /// True only when the askb4SavingIm setting is exactly "1".
        /// </summary>
        bool askB4SavingIm = false;
        /// <summary>
        /// Taken from item 3 of MainForm's status strip. Each handler shows it, steps Value toward
        /// Maximum 200, and hides it again at the end.
        /// </summary>
        ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Column positions in the table bound to g4. Column rmh4 holds remarks that are copied
        /// into g1, where "NA" becomes empty.
        /// </summary>
        const int cy4 = 1, it4 = 2, iH4 = 3, cs4 = 4, dy4 = 5, rk4 = 6, sl4H = 7, rmh4 = 8;
        /// <summary>
        /// Column positions with the 5 suffix, used alongside sl5.
        /// </summary>
        const int cih5 = 1, dt5 = 2, en5 = 3, dr5 = 4, rm5 = 5, cd5 = 6, nr5 = 7;
        /// <summary>
        /// Column positions in g3. ee3 through id3 take the ten colon-separated fields of fentry2
        /// in order, pt3 takes the patient name, and pl3 (12) is the last of the 13 columns.
        /// </summary>
        const int ee3 = 1, pi3 = 2, pn3 = 3, pt3 = 4, rk3 = 5, pm3 = 6, en3 = 7, cy3 = 8, st3 = 9, nd3 = 10, id3 = 11, pl3 = 12;
        /// <summary>
        /// Format for money values. It keeps two decimals unless the paisaHas2DigitsOnly registry
        /// value is not "1"; then 12.5 shows as "12.500" instead of "12.50".
        /// </summary>
        string fmtStr = "{0:0.00}";
        /// <summary>
        /// All three commands share DbModule.con. Each reader here is closed before the next
        /// command runs on that connection.
        /// </summary>
        SqlCommand cmdW = new SqlCommand();
        SqlCommand cmdR = new SqlCommand();
        /// <summary>
        /// cmdT keeps the default Text command type because it runs inline SQL, while cmdW and cmdR
        /// are switched to stored procedures.
        /// </summary>
        SqlCommand cmdT = new SqlCommand();
        /// <summary>
        /// Filled from nurActionTakings rows and bound to txtRemarks2. Because the collection
        /// object itself is bound, later additions appear in its suggestions.
        /// </summary>
        AutoCompleteStringCollection actionTakenList = new AutoCompleteStringCollection();
        /// <summary>
        /// Filled from cashCounterCaptions rows and bound to txtParticulars.
        /// </summary>
        AutoCompleteStringCollection ccCaptionsList = new AutoCompleteStringCollection();
        /// <summary>
        /// Bound to txtInstruction as its suggestion source.
        /// </summary>
        AutoCompleteStringCollection nursingList = new AutoCompleteStringCollection();
        
        public NurInstructionMaster()
        {
            InitializeComponent();
            // Works together with the CreateParams override below to reduce flicker while the many
            // grids repaint.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// The extended style is added when the window handle is created. Windows then paints the
        /// form and all its child controls together, bottom-up.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;// Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        
        /// <summary>
        /// The Load handler. Each stage has its own try block, so a failure in one stage skips only
        /// the rest of that stage.
        /// </summary>
        private void Sales_Load(object sender, EventArgs e)
        {
            try
            {
                // MainForm is found by name among open forms, and its progress bar and tree view
                // by control name. Any failure here is swallowed.
                Form f = Application.OpenForms["MainForm"];
                StatusStrip statusStrip = (StatusStrip)f.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)statusStrip.Items[3];
                TreeView tvw = (TreeView)f.Controls["tvw"];
                tvw.Visible = false;
            }
            catch (Exception ) { }
            // Progress moves through 25, 150 and 199 out of 200 as the two queries run.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // timer2 stays enabled while loading and is switched off at the end of this method.
            timer2.Enabled = true;
            cmdW.Connection = DbModule.con;
            cmdR.Connection = DbModule.con;
            cmdT.Connection = DbModule.con;
            // Setting both command types in one chained assignment leaves cmdT as a text command.
            cmdW.CommandType = cmdR.CommandType = CommandType.StoredProcedure;
            SqlDataReader rdr=null;
            DataGridViewRow row = null;
            string[] temp = null;
            int r=-1; string log="0";
            // Builds year-month-day with no zero padding, so a single-digit month or day gives a
            // single digit. The string is passed as @day and compared with fdate.
            string day = CModule.systemDate.Year+"-"+CModule.systemDate.Month+"-"+CModule.systemDate.Day;
            try
            {
                // The printingMedia value is used as a plain prefix, so it must end with a path
                // separator for the file name to land in that folder.
                if (ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y"))
                {
                    string printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                    File.Delete(printingMedia + "RetailSales.pdf");
                }
            }
            catch (Exception ) { }
            try
            {
                //Visible Items---------------
                string x=ConfigurationManager.AppSettings["medcineColsInNursing"];
                // Each key must exist. A null value throws here, and the catch then skips the rest
                // of this block, including the patient list load.
                chkMedcineColsInNursing6.Checked = x.Equals("1") ? true : false;
                x = ConfigurationManager.AppSettings["addressInNursingPrint"];
                chkAddressInNursingPrint6.Checked = x.Equals("1") ? true : false;
                x = ConfigurationManager.AppSettings["printOnInNursing"];
                chkPrintOnInNursing6.Checked = x.Equals("1") ? true : false;
                txtParticulars6.Text = ConfigurationManager.AppSettings["nurRoomPymntParticulars"];
                // A Tag containing "settings" takes the else branch, which leaves only the
                // settings page. Any other Tag loads the working data.
                if (!this.Tag.ToString().Contains("settings"))
                {
                    x = ConfigurationManager.AppSettings["askb4SavingIm"];
                    askB4SavingIm = x.Equals("1") ? true : false;
                    x = ConfigurationManager.AppSettings["printContinously"];
                    chkPrint4.Checked = x.Equals("1") ? true : false;
                    // The number of minutes between automatic list refreshes. "0" turns the
                    // refresh off, and an empty value means 10.
                    log = ConfigurationManager.AppSettings["refreshPatientListPharmaMints"];
                    // The UNION needs registryTable's select * to give two columns, so that they
                    // line up with fentry and entryValue from locations.
                    string s ="select * from registryTable where fentry in('paisaHas2DigitsOnly','defaultPatientNo') UNION SELECT fentry,entryValue FROM locations WHERE fentry in('receiptNo') AND locationId=@locationId";
                    cmdT.CommandText = s;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@locationId", DbModule.loginLocationId);
                    rdr = cmdT.ExecuteReader();
                    mainPgbar.Value = 150;
                    while (rdr.Read())
                    {
                        // Rows are dispatched by the key in column 0. Keys other than these three
                        // are ignored.
                        if (rdr[0].ToString().Equals("paisaHas2DigitsOnly"))
                        {
                            fmtStr = rdr[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                        }
                        else if (rdr[0].ToString().Equals("defaultPatientNo"))
                        {
                            txtPatientNo.Text = rdr[1].ToString();
                        }
                        else if (rdr[0].ToString().Equals("receiptNo"))
                        {
                            // The receipt number is kept in the Tag and turned into the displayed
                            // entry number further down.
                            txtEntryNo8.Tag = rdr[1].ToString();
                        }
                    }
                    rdr.Close();
                    // Returns four kinds of row, tagged in ftype: ee for doctors as "id:name", nk
                    // for action texts, cc for captions, and nu for today's headers not yet
                    // issued. ORDER BY ftype brings them in the order cc, ee, nk, nu. The nu rows
                    // pack ten fields into fentry2, and the consultId is negated so that
                    // g3_CellClick can tell consult entries apart.
                    s = "SELECT 'ee' 'ftype',convert(varchar,employeeId)+':'+employee 'fentry','' 'fentry2' FROM employees where designationId=(select Designationid from designations where designation='DOCTOR') UNION " +
                        "select 'nk' 'ftype',fentry,'' 'fentry2' from nurActionTakings UNION " +
                        "SELECT 'cc' 'ftype',caption 'fentry','' 'fentry2' FROM cashCounterCaptions UNION " +
                        " select 'nu' 'ftype',p.patient 'fentry',e.employee+':'+convert(varchar,p.patientId)+':'+p.patientNo+':'+pm.remarks+':'+" +
                        "convert(varchar,pm.consultId*-1)+':'+pm.entryNo+':'+ct.category+':'+ps.fstatus+':'+nrDirect+':'+issuedNr 'fentry2' from nursingInstructionMaster " +
                        "pm join employees e on pm.doctorId=e.employeeId  join patients p on pm.patientId=p.patientId join categories ct on pm.patientId=p.patientId and p.categoryId=ct.categoryId " +
                        " join patientStatus ps on pm.patientId=p.patientId and p.statusId=ps.statusId where fdate=@day and issuedNr='N' ORDER BY ftype,fentry";
                    
                    cmdT.CommandText = s;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@day", day);
                    rdr = cmdT.ExecuteReader();
                    mainPgbar.Value = 199;
                    // The grid is pre-sized to 250 rows and filled by index; rows are added as the
                    // nu rows pass them.
                    g3.ColumnCount = 13;
                    g3.RowCount = 250;
                    while (rdr.Read())
                    {
                        if (rdr[0].ToString().Equals("cc"))
                        {
                            ccCaptionsList.Add(rdr[1].ToString());
                        }
                        else if (rdr[0].ToString().Equals("nk"))
                        {
                            actionTakenList.Add(rdr[1].ToString());
                        }
                        else if (rdr[0].ToString().Equals("ee"))
                        {
                            // A doctor entry such as "12:Name" becomes DataItem(12, "Name").
                            temp = rdr[1].ToString().Split(':');
                            cmbDoctor.Items.Add(new DataItem(Int32.Parse(temp[0]), temp[1]));
                        }
                        else if (rdr[0].ToString().Equals("nu"))
                        {
                            temp = rdr[2].ToString().Split(':');
                            // r starts at -1, so the first nu row lands at index 0. The grid grows
                            // whenever r reaches its last row. For example, at RowCount 250, r =
                            // 249 raises RowCount to 251.
                            r++;
                            if (r >= g3.RowCount - 1) g3.RowCount = r + 2;
                            row = g3.Rows[r];
                            // The serial number is 1-based and stored as text.
                            row.Cells[sl3].Value = (r + 1).ToString();
                            row.Cells[pt3].Value = rdr[1].ToString();
                            row.Cells[ee3].Value = temp[0];
                            row.Cells[pi3].Value = temp[1];
                            row.Cells[pn3].Value = temp[2];
                            row.Cells[rk3].Value = temp[3];
                            row.Cells[pm3].Value = temp[4];
                            row.Cells[en3].Value = temp[5];
                            row.Cells[cy3].Value = temp[6];
                            row.Cells[st3].Value = temp[7];
                            row.Cells[nd3].Value = temp[8];
                            row.Cells[id3].Value = temp[9];
                            // An empty pending cell makes the first click on this row compute the
                            // pending-list caption.
                            row.Cells[pl3].Value = "";
                        }
                    }
                    rdr.Close();
                    // The placeholder doctor is added after the real ones, with id 0, and selected
                    // by its text.
                    cmbDoctor.Items.Add(new DataItem(0, "-Select One-"));
                    cmbDoctor.Text = "-Select One-";
                    // Trims the grid to the data rows plus one blank row. Three nu rows give r = 2
                    // and RowCount 4, and no nu rows give RowCount 1.
                    g3.RowCount = r + 2;
                    if (!log.Equals("0"))
                    {
                        log = log.Equals("") ? "10" : log;
                        // Converts minutes to milliseconds, so the default of 10 gives 600,000.
                        timer1.Interval = (Int32.Parse(log) * 60 * 1000);
                        timer1.Enabled = true;
                    }
                    txtParticulars.Text = ConfigurationManager.AppSettings["nurRoomPymntParticulars"];
                    txtEntryNo8.Text = DbModule.getEntryNo(txtEntryNo8.Tag.ToString());
                }
                else
                {
                    // The settings page (index 4) is selected while the five pages stand: selected
                    // after the other four are removed, index 4 is gone and Mono shows no page.
                    tabControl1.SelectedIndex = 4;
                    tabControl1.TabPages.Remove(tabPage1);
                    tabControl1.TabPages.Remove(tabPage2);
                    this.Height = 400;
                    tabControl1.TabPages.Remove(tabPage3);
                    tabControl1.TabPages.Remove(tabPage4);
                }
            }
            catch (Exception ) { }
            // A reader left open by an exception in the block above is closed here, freeing the
            // shared connection for later commands.
            if (rdr != null && !rdr.IsClosed)
            {
                rdr.Close();
            }
            try
            {
                if (!this.Tag.ToString().Contains("settings"))
                {
                    // The three pickers show dd-MM-yyyy. The From picker starts one year before
                    // the system date.
                    dtpDate.Format = DateTimePickerFormat.Custom;
                    dtpDate.CustomFormat = "dd-MM-yyyy";
                    dtpDate.Text = CModule.systemDate.ToLongDateString();
                    dtpFrom5.Format = DateTimePickerFormat.Custom;
                    dtpFrom5.CustomFormat = "dd-MM-yyyy";
                    dtpFrom5.Text = CModule.systemDate.AddYears(-1).ToLongDateString();
                    dtpTo5.Format = DateTimePickerFormat.Custom;
                    dtpTo5.CustomFormat = "dd-MM-yyyy";
                    dtpTo5.Text = CModule.systemDate.ToLongDateString();
                    // Columns 1 and 2 of every row except the last are set to empty strings.
                    // Column 0 is left as it is.
                    g1.RowCount = 25;
                    g1.ColumnCount = 3;
                    for (r = 0; r < g1.RowCount - 1; r++)
                    {
                        row = g1.Rows[r];
                        for (int c = 1; c < g1.ColumnCount; c++)
                        {
                            row.Cells[c].Value = "";
                        }
                    }
                    // Cells change only from code, and header clicks raise events without sorting
                    // the grid automatically.
                    g1.EditMode = DataGridViewEditMode.EditProgrammatically;
                    foreach (DataGridViewColumn column in g1.Columns)
                    {
                        column.SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                    g1.BackgroundColor = this.BackColor;
                    g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                    g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                    g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                    // The offset is a percentage added to 100. An offset of 10 and a txtSl width
                    // of 40 give a serial column of 40 * 110 / 100 = 44, so the columns track the
                    // entry boxes above them.
                    float scalingFactor = 100 + float.Parse(System.Configuration.ConfigurationManager.AppSettings["columResolutionOffset2"]);
                    g1.RowHeadersWidth = (int)(Convert.ToInt16(cmdPlus.Width * scalingFactor / 100));
                    g1.Columns[sl].Width = (int)(Convert.ToInt16(txtSl.Width * scalingFactor / 100));
                    g1.Columns[it].Width = (int)(Convert.ToInt16(txtInstruction.Width * scalingFactor / 100));
                    g1.Columns[rm2].Width = (int)(Convert.ToInt16(txtRemarks2.Width * scalingFactor / 100));

                    g3.EditMode = DataGridViewEditMode.EditProgrammatically;
                    g3.BackgroundColor = this.BackColor;
                    g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g3.RowsDefaultCellStyle.ForeColor = Color.Black;
                    g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
                    g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                    g3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    g3.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 11, FontStyle.Bold);

                    // Only P#, Name and the en3, nd3 and id3 columns stay visible. The hidden
                    // columns still carry the values that g3_CellClick reads by index.
                    g3.Columns[ee3].Visible = false; g3.Columns[pi3].Visible = false; g3.Columns[rk3].Visible = false; g3.Columns[pm3].Visible = false;
                    g3.Columns[cy3].Visible = false; g3.Columns[st3].Visible = false; g3.Columns[pl3].Visible = false;
                    g3.Columns[pn3].Width = 70;
                    g3.Columns[pt3].Width = 250;
                    g3.Columns[pn3].HeaderText = "P#";
                    g3.Columns[pt3].HeaderText = "Name";
                    g3.Columns[sl3].Visible = false;

                    g4.EditMode = DataGridViewEditMode.EditProgrammatically;
                    g4.BackgroundColor = this.BackColor;
                    g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g4.RowsDefaultCellStyle.ForeColor = Color.Black;
                    g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
                    g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                    g4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    g4.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                    g4.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

                    g5.EditMode = DataGridViewEditMode.EditProgrammatically;
                    g5.BackgroundColor = this.BackColor;
                    g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g5.RowsDefaultCellStyle.ForeColor = Color.Black;
                    g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g5.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g5.DefaultCellStyle.SelectionBackColor = Color.Orange;
                    g5.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                    g5.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    g5.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                    g5.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

                    g52.EditMode = DataGridViewEditMode.EditProgrammatically;
                    g52.BackgroundColor = this.BackColor;
                    g52.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g52.RowsDefaultCellStyle.ForeColor = Color.Black;
                    g52.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g52.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g52.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g52.DefaultCellStyle.SelectionBackColor = Color.Orange;
                    g52.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                    g52.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    g52.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                    g52.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                    // The same collection objects filled by the lookup query are attached, so each
                    // text box suggests from them.
                    txtRemarks2.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtRemarks2.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtRemarks2.AutoCompleteCustomSource = actionTakenList;
                    txtParticulars.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtParticulars.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtParticulars.AutoCompleteCustomSource = ccCaptionsList;
                    txtInstruction.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtInstruction.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtInstruction.AutoCompleteCustomSource = nursingList;
                }
            }
            catch (Exception ) { }
            
            try
            {
                // The image is picked by DbModule.rensalin. A missing file only leaves the form
                // without a background.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + @"\Images\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
                tabMain.BackgroundImage = this.BackgroundImage;
            }
            catch (Exception ) { }
            
            mainPgbar.Visible = false;
            timer2.Enabled = false;
            lblHelp.Text = "Step 1.Select Patient from the List    2.Type Action Taken against each Instruction   3.Finally Click OK [for more, See Help]";
        }

        
        /// <summary>
        /// Runs when a g3 cell is clicked. It reads the hidden row cells by index (1 doctor, 2
        /// patient id, 3 patient number, 6 signed id, 7 entry number, 10 nrDirect) and loads the
        /// details for that row.
        /// </summary>
        void g3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            timer2.Enabled = true;
            SqlDataReader rdr = null;
            string words = "Medicine/Brand/Product Name";
            // Used to title-case the pending-list summary.
            TextInfo myTI = new CultureInfo("en-us", false).TextInfo;
            int tempInt=0,i=0;
            g1R = 0;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // Reset to "0" on every click. It is replaced with the drId only when a demand row is
            // found.
            txtAmount.Tag = "0";
            btnShowPendingList.Enabled = false;
            try
            {
                // Excludes the header row (-1) and the trailing blank row that Sales_Load leaves.
                // The print buttons below are enabled even for those clicks.
                if (e.RowIndex >= 0 && e.RowIndex < g3.RowCount - 1)
                {
                    // Clears first and then searches with this sender. btnPatientSearch_Click
                    // therefore skips its own clear and its pending-list query, and this method
                    // handles the pending list with its cache instead.
                    btnClear_Click(sender, e);
                    txtPatientNo.Text = g3.CurrentRow.Cells[3].Value.ToString();
                    btnPatientSearch_Click(sender, e);
                    mainPgbar.Value = 50;
                    // The pm3 value: positive selects a prescription by its id, and negative is a
                    // negated consult id.
                    tempInt = Int32.Parse(g3.CurrentRow.Cells[6].Value.ToString());
                    if (this.Tag.ToString().Contains("menu"))
                    {
                        ((MainForm)this.ParentForm).toolStrip1.Items["tspGender0"].Text = txtPatient.Text;
                    }
                    cmbDoctor.Text = g3.CurrentRow.Cells[1].Value.ToString();
                    txtPrnNo.Text = g3.CurrentRow.Cells[7].Value.ToString();
                    // Instructions are editable only when nrDirect is "Y".
                    txtInstruction.ReadOnly = (g3.CurrentRow.Cells[10].Value.ToString().Equals("Y") ? false : true);
                    tabPage2.Text = "Prescription#: " + txtPrnNo.Text;
                    lblPatientNo2.Text = txtPatientNo.Text.Trim();
                    lblPatient2.Text = txtPatient.Text;
                    lblOpDoctor.Text = cmbDoctor.Text;
                    // For example, -57 runs the consult procedure with @pConsultId 57 and changes
                    // the item column heading to Medicine/Instruction.
                    if (tempInt > 0)
                    {
                        cmdR.CommandText = "get_presciptionDetails_pmId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPmId", SqlDbType.Int).Value = tempInt;
                    }
                    else
                    {
                        cmdR.CommandText = "get_nursingInstructionSub_as_prescription_consultId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pConsultId", SqlDbType.Int).Value = tempInt*-1;
                        words = "Medicine/Instruction";
                    }
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    // g4 binds to the first result table, so its column positions come from the
                    // procedure's select list and must match the 4-suffixed constants.
                    g4.DataSource = ds.Tables[0];
                    mainPgbar.Value = 100;
                    // Numbers the serial column from 1 for all rows but the last.
                    for (i=0;i<g4.RowCount-1;i++)
                    {
                        g4.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }
                    g4.Columns[cy4].HeaderText = "Group"; g4.Columns[it4].HeaderText = words; g4.Columns[cs4].HeaderText = "Course"; g4.Columns[dy4].HeaderText = "Days"; g4.Columns[rk4].HeaderText = "Remarks";
                    g4.Columns[iH4].Visible = false; g4.Columns[sl4H].Visible = false; g4.Columns[it4].Width = 250; g4.Columns[sl4].Width = 40; g4.Columns[dy4].Width = 80; g4.Columns[rk4].Width = 250;
                    g4.Columns[sl4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Only consult-based entries copy their lines into g1: serial from sl4H, item
                    // from it4 and remarks from rmh4. g1 is sized to g4's row count.
                    if (tempInt < 0)
                    {
                        g1.RowCount = g4.RowCount;
                        for (i = 0; i < g4.RowCount-1; i++)
                        {
                            g1.Rows[i].Cells[sl].Value = g4.Rows[i].Cells[sl4H].Value.ToString();
                            g1.Rows[i].Cells[it].Value = g4.Rows[i].Cells[it4].Value.ToString();
                            words = g4.Rows[i].Cells[rmh4].Value.ToString();
                            g1.Rows[i].Cells[rm2].Value = (words.Equals("NA") ? "" : words);
                        }
                        // Looks up the charge raised for this consult, passing the
                        // nursingInstruction type as an integer.
                        cmdR.CommandText = "select_demandDetails_on_refId_refType";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = (int)MyCrypto.types.nursingInstruction;
                        cmdR.Parameters.Add("@pRefId", SqlDbType.Int).Value = tempInt*-1;
                        rdr = cmdR.ExecuteReader(); mainPgbar.Value = 125;
                        // Only the first demand row is used. An amount of "150" shows as "150.00"
                        // with the two-digit format.
                        if (rdr.Read())
                        {
                            txtParticulars.Text = rdr["particulars"].ToString();
                            txtAmount.Text = String.Format(fmtStr, float.Parse(rdr["amount"].ToString()));
                            txtAmount.Tag = rdr["drId"].ToString();
                        }
                        rdr.Close();
                    }
                    // The pending list is worked out only when g3 itself raised the click.
                    if (sender == g3)
                    {
                        words = g3.CurrentRow.Cells[pLh].Value.ToString();
                        // "NA", empty and "0" mean no caption is cached yet. Any other text is
                        // shown as it stands, and the count query is skipped.
                        if (!words.Equals("NA") && !words.Equals("") && !words.Equals("0"))
                        {
                            lblOpDays.Text = g3.CurrentRow.Cells[pLh].Value.ToString();
                            btnShowPendingList.Enabled = true;
                            // The Tag holds "patientId;patientNo", for example "842;1203".
                            btnShowPendingList.Tag = g3.CurrentRow.Cells[pi3].Value.ToString() + ";" + g3.CurrentRow.Cells[3].Value.ToString();
                        }
                        else//pending List if Pending Not Shown
                        {
                            cmdR.CommandText = "gett_serviceRequest_count_On_patientId";
                            cmdR.Parameters.Clear();
                            // Counts requests over the year ending at dtpDate.
                            cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = (dtpDate.Value.AddYears(-1).ToLongDateString());
                            cmdR.Parameters.Add("@pDate2", SqlDbType.SmallDateTime).Value = (dtpDate.Value.ToLongDateString());
                            cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = g3.CurrentRow.Cells[2].Value.ToString();
                            rdr = cmdR.ExecuteReader(); mainPgbar.Value = 150;
                            words = "";
                            while (rdr.Read())
                            {
                                // Each type is shortened to its first three characters, so the
                                // type names need at least three. "LABORATORY" with 2 entries
                                // becomes "LAB:2 " and, after lowering and title-casing, "Lab:2 ".
                                words += rdr["ftype"].ToString().Substring(0, 3) + ":" + rdr["entries"].ToString() + " ";
                            }
                            rdr.Close();
                            if (!words.Equals(""))
                            {
                                lblOpDays.Text = "Pending List [" + myTI.ToTitleCase(myTI.ToLower(words)) + "]";
                                // Caches the caption in the row so the next click on this row
                                // takes the branch above.
                                g3.CurrentRow.Cells[pLh].Value = lblOpDays.Text;
                                btnShowPendingList.Enabled = true;
                                btnShowPendingList.Tag = g3.CurrentRow.Cells[pi3].Value.ToString() + ";" + g3.CurrentRow.Cells[3].Value.ToString();
                            }
                        }
                    }
                    btnOk.Enabled = true;
                    // Locks the patient and prescription numbers once a row is loaded.
                    // btnClear_Click is called at the start of each click.
                    txtPatientNo.ReadOnly = true;
                    txtPrnNo.ReadOnly = true;
                }
                btnPriscriptionPdf.Enabled = true;
                btnPrscnWinPrint.Enabled = true;
                btnPrscnDosPrint.Enabled = true;
            }
            catch (Exception x1)
            {
                // Exceptions whose text mentions "Index" get the row-limit warning. Every other
                // failure gets a generic warning.
                if (x1.ToString().Contains("Index"))
                {
                    MessageBox.Show("Exceeds Rows Limit.. [Increase Limit in Settings]", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("Invalid Selection!!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            mainPgbar.Visible = false;
            timer2.Enabled = false;
        }

        /// <summary>
        /// Looks up a patient by number and fills the name, age, sex, address, balance and last
        /// visit. It acts only when the number is non-empty and the sender is the search button or
        /// g3.
        /// </summary>
        private void btnPatientSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader rdr = null;
            int patientId=0;
            string add = "";
            lblOsBalance.Text = "";
            lblOpDays.Text = "";
            btnShowPendingList.Enabled = false;
            TextInfo myTI = new CultureInfo("en-us", false).TextInfo;
            if (!txtPatientNo.Text.Equals(""))
            {
                if (sender == btnPatientSearch || sender == g3)
                {
                    try
                    {
                        // The g3 path has already cleared the form in g3_CellClick.
                        if (sender != g3)
                        {
                            btnClear_Click(sender, e);
                        }
                        cmdR.CommandText = "select_patientDetails_on_patientNo";
                        cmdR.Parameters.Clear();
                        // Sent as VarChar(25) after trimming spaces.
                        cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = txtPatientNo.Text.Trim();
                        rdr = cmdR.ExecuteReader();
                        mainPgbar.Value = 75;
                        // Only the first matching row is read. With no match, patientId stays 0
                        // and the balance and visit queries run for 0.
                        if (rdr.Read())
                        {
                            patientId = int.Parse(rdr["patientId"].ToString());
                            txtPatient.Text = rdr["patient"].ToString();
                            if (this.Tag.ToString().Contains("menu"))
                            {
                                ((MainForm)this.ParentForm).toolStrip1.Items["tspGender0"].Text = txtPatient.Text;
                            }
                            lblDob.Text = rdr["age"].ToString();
                            lblGender.Text = rdr["sex"].ToString();
                            // Joins address and place, skipping DBNull and "NA" values, with a
                            // comma only when both are present: "A" and "B" give "A,B".
                            if (rdr["adress"] != DBNull.Value && !rdr["adress"].ToString().Equals("NA"))
                            {
                                add = rdr["adress"].ToString();
                            }
                            if (rdr["place"] != DBNull.Value && !rdr["place"].ToString().Equals("NA"))
                            {
                                add += (add.Equals("") ? "" : ",");
                                add += rdr["place"].ToString();
                            }
                        }
                        rdr.Close();
                        lblAddress.Text = add;
                        lblPatient0.Text = txtPatient.Text + " [" + lblGender.Text + " " + lblDob.Text + "] " + add;
                        //---------------------OS Balance & last Visit----------
                        cmdR.CommandText = "get_demand_Collection_balane_on_givenDate";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdR.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime).Value = (CModule.systemDate.AddDays(1).ToLongDateString());
                        // The scalar must parse as a number. A non-numeric result throws, and the
                        // outer catch leaves the labels partly filled.
                        add = String.Format(fmtStr, float.Parse(cmdR.ExecuteScalar().ToString()));
                        mainPgbar.Value = 125;
                        cmdR.CommandText = "get_last_visit_date_before_today";
                        // Reuses the parameter list, so this procedure takes the same two
                        // parameters in the same order. Index 1 is now the system date itself.
                        cmdR.Parameters[1].Value = (CModule.systemDate.ToLongDateString());
                        lblOsBalance.Text = "[O/b:" + add + "/- L/v:" + cmdR.ExecuteScalar().ToString() + "]";
                        mainPgbar.Value = 175;
                        //------------------------------Pending List------------
                        if(sender==btnPatientSearch)
                        {
                            cmdR.CommandText = "gett_serviceRequest_count_On_patientId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = (dtpDate.Value.AddYears(-1).ToLongDateString());
                            cmdR.Parameters.Add("@pDate2", SqlDbType.SmallDateTime).Value = (dtpDate.Value.ToLongDateString());
                            cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                            rdr = cmdR.ExecuteReader();
                            mainPgbar.Value = 25;
                            add = "";
                            while (rdr.Read())
                            {
                                add += rdr["ftype"].ToString().Substring(0,3) + ":" + rdr["entries"].ToString() + " ";
                            }
                            rdr.Close();
                            if (!add.Equals(""))
                            {
                                lblOpDays.Text = "Pending List [" + myTI.ToTitleCase(myTI.ToLower(add)) + "]";
                                btnShowPendingList.Enabled = true;
                                // Same "patientId;patientNo" format as the g3 path.
                                btnShowPendingList.Tag = patientId + ";" + txtPatientNo.Text.Trim();
                            }
                        }
                        btnOk.Enabled = true;
                        // Copies the number into txtPatientNo5 and then runs the previous-entries
                        // search with the same sender.
                        txtPatientNo5.Text = txtPatientNo.Text.Trim();
                        btnPrevSearch_Click(sender, e);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // timer2 is left as the caller set it. g3_CellClick switches it off after this
            // returns.
            mainPgbar.Visible = false;
        }
    }
}
