/*
 * Sets up a bulk booking form, then saves its grid rows as consultation bookings in one SQL
 * transaction. Load must run first: it creates the three SqlCommand objects on the shared
 * DbModule.con connection and finds mainPgbar, which every handler uses. Load also reads
 * registrytable keys that set the decimal format, grid row count, captions and default combo
 * selections. Choosing a doctor fetches that doctor's fee and validity details. btnAdd_Click reads
 * the income account and next serial number, inserts each unsaved row through a stored procedure,
 * writes the returned ids back into hidden cells after commit, and on failure rolls back and reads
 * the exception text to offer a new token number.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class AdvanceBookingBulk : System.Windows.Forms.Form
    {
        /// <summary>
        /// Chosen in Load from paisaHas2DigitsOnly: "{0:0.00}" when the value is "1", otherwise
        /// "{0:0.000}". findTotals formats the fee with it, and any value other than the
        /// two-decimal format makes cmbDoctor_SelectedIndexChanged ask for 3 decimals.
        /// </summary>
        private string fmtStr = "";
        private string oldPatientNo = "";
        private string oldPhoneNo = "";
        private SqlDataAdapter adp = new SqlDataAdapter();
        private DataSet ds = new DataSet();

        public AdvanceBookingBulk()
        {
            InitializeComponent();
            // Works together with the WS_EX_COMPOSITED style set in CreateParams to cut flicker
            // while the grids repaint.
            this.DoubleBuffered = true;
        }

        protected override CreateParams CreateParams //To Reduce Screen Flicker
        {
            get
            {
                // The base parameters are kept and only the composited bit is OR-ed in, so the
                // other styles the framework sets stay intact.
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED    
                return handleParam;
            }
        }
        
        private void AdvanceBooking_Load(object sender, EventArgs e)
        {
            Form mainForm;
            StatusStrip mainStatusStrip;
            try
            {
                // Finds the main form's status strip by name and takes item 3 as the progress bar;
                // a failure here is only reported in a message box.
                mainForm = Application.OpenForms["MainForm"];
                mainStatusStrip = (StatusStrip)mainForm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)mainStatusStrip.Items[3];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            // The progress bar runs on a 0 to 200 scale during load; 25, 100 and 199 mark the
            // stages before it is hidden at the end.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // cmdR runs stored-procedure reads and cmdW stored-procedure writes, and cmdW later
            // gets the transaction; cmdT runs plain text queries. All three share DbModule.con, so
            // each reader below is closed before the next query, because a connection allows only
            // one open reader unless multiple active result sets are enabled.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdR.CommandTimeout = 900;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            SqlDataReader dr = null;
            cmdT.CommandTimeout = 900;

            // Both dates start at CModule.systemDate rather than at the PC clock, and show as
            // day-month-year.
            dtpVisitDate.Format = DateTimePickerFormat.Custom;
            dtpVisitDate.CustomFormat = "dd-MM-yyyy";
            dtpVisitDate.Text = CModule.systemDate.ToLongDateString();
            dtpBookingDate.Format = DateTimePickerFormat.Custom;
            dtpBookingDate.CustomFormat = "dd-MM-yyyy";
            dtpBookingDate.Text = CModule.systemDate.ToLongDateString();
            // The booking time shows as a 24-hour HH:mm spinner; its Text later fills the
            // 5-character @pBookingTime parameter, which "HH:mm" fits exactly.
            dtpBookingTime.Format = DateTimePickerFormat.Custom;
            dtpBookingTime.CustomFormat = "HH:mm";
            dtpBookingTime.ShowUpDown = true;
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;

            string sql;
            try
            {
                // Each returned row holds a key in column 0 and its value in column 1, and the if
                // chain below routes it; a key with no row leaves its default in place.
                sql = "select * from registrytable where fentry in('dfMedicalDeptId','askB4SavingHp','paisaHas2DigitsOnly','PatientNoCaption','bookingBulkRows','dfStateId')";
                cmdT.CommandText = sql;
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        fmtStr = dr[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                    }
                    else if (dr[0].ToString().Equals("askB4SavingHp"))
                    {
                        askB4SavingHp = dr[1].ToString() == "1";
                    }
                    else if (dr[0].ToString().Equals("dfMedicalDeptId"))
                    {
                        // The category and place combo Tags hold the default ids; the next query
                        // reads both through ToString, so both keys must be present for the combos
                        // to fill.
                        cmbCategory.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().ToLower().Equals("patientnocaption"))
                    {
                        // Only this key is compared case-insensitively; its value becomes the
                        // patient number caption.
                        lblPatientNo.Text = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("bookingBulkRows"))
                    {
                        // The row count comes straight from the registry; a non-numeric value
                        // throws and ends this try block, so the combos below are not filled.
                        g1.RowCount = int.Parse(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("dfStateId"))
                    {
                        cmbPlace9.Tag = dr[1].ToString();
                    }
                }
                dr.Close();

                // The placeholder is added first so it becomes the first item; other handlers test
                // for this exact "-Select One-" text.
                cmbCategory.Items.Add("-Select One-");
                cmbCategory.Text = "-Select One-";

                cmbPlace9.Items.Add("-Select One-");
                cmbPlace9.Text = "-Select One-";

                // One query returns three row kinds tagged by ftype: 'cy' for every category, 'sy'
                // for the category matching the default id, and 'pl' for the places of the default
                // state. Sorting by ftype then fentry keeps each list alphabetical.
                sql = "select 'cy' 'ftype',category 'fentry' from categories UNION select 'sy' 'ftype',category 'fentry' from categories where categoryId=@categoryId UNION select 'pl' 'ftype',place 'fentry' from places where stateId=@stateId ORDER BY ftype,fentry";
                cmdT.CommandText = sql;
                // cmdT is reused, so its earlier parameters are cleared before the new ones are
                // added.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@categoryId", cmbCategory.Tag.ToString());
                cmdT.Parameters.AddWithValue("@stateId", cmbPlace9.Tag.ToString());
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 199;
                string selected_item;
                selected_item = "";
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("cy"))
                    {
                        cmbCategory.Items.Add(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("sy"))
                    {
                        // The default category is only remembered here and applied after the
                        // reader finishes, once every category item has been added.
                        selected_item = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("pl"))
                    {
                        cmbPlace9.Items.Add(dr[1].ToString());
                    }
                }
                dr.Close();
                cmbCategory.Text = selected_item;
            }
            catch (Exception) { }

            // Column indexes such as tih, cdh and pih used below and in the save must stay below
            // this count of 20.
            g1.ColumnCount = 20;
            txtTokenNo.Text = "1";
            txtMrNo.Focus();
            g1.GridColor = Color.FromArgb(255, 228, 196);
            float colResWidth;
            // The columResolutionOffset setting is a percentage added to 100; with an offset of
            // 10, a 60-pixel text box gives a 66-pixel column. This runs outside any try, so the
            // setting must be present and numeric.
            colResWidth = 100 + float.Parse(ConfigurationManager.AppSettings["columResolutionOffset"]);
            // Each visible column copies the scaled width of the entry control that feeds it, so
            // the grid lines up with the input row.
            g1.RowHeadersWidth = (int)System.Convert.ToInt16(btnX.Width * colResWidth / 100);
            g1.Columns[0].Width = (int)System.Convert.ToInt16(txtTokenNo.Width * colResWidth / 100);
            g1.Columns[1].Width = (int)System.Convert.ToInt16(txtMrNo.Width * colResWidth / 100);
            g1.Columns[2].Width = (int)System.Convert.ToInt16(txtPhoneNo.Width * colResWidth / 100);
            g1.Columns[3].Width = (int)System.Convert.ToInt16(txtPatient.Width * colResWidth / 100);
            g1.Columns[4].Width = (int)System.Convert.ToInt16(txtAge.Width * colResWidth / 100);
            g1.Columns[5].Width = (int)System.Convert.ToInt16(txtTempr.Width * colResWidth / 100);
            g1.Columns[6].Width = (int)System.Convert.ToInt16(txtWeight.Width * colResWidth / 100);
            g1.Columns[7].Width = (int)System.Convert.ToInt16(txtFee.Width * colResWidth / 100);
            g1.Columns[8].Width = (int)System.Convert.ToInt16(chkPaid.Width * colResWidth / 100);

            // These columns carry per-row values that the save reads but the user does not see.
            g1.Columns[tih].Visible = false;
            g1.Columns[cdh].Visible = false;
            g1.Columns[pih].Visible = false;
            g1.Columns[drh].Visible = false;
            g1.Columns[crh].Visible = false;
            g1.Columns[fsh].Visible = false;
            g1.Columns[tph].Visible = false;
            g1.Columns[emh].Visible = false;
            g1.Columns[fh].Visible = false;

            g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Cells change only through code; the user cannot type into the grid.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            g1.BackgroundColor = Color.AntiqueWhite;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // g9 gets the same fonts as g1, plus alternating row colours and a header fixed at 30
            // pixels.
            g9.EditMode = DataGridViewEditMode.EditProgrammatically;
            g9.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g9.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            g9.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            g9.BackgroundColor = this.BackColor;
            g9.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g9.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g9.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g9.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
            g9.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g9.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g9.ColumnHeadersHeight = 30;

            // Patient numbers and fee text are upper-cased as they are typed.
            txtMrNo.CharacterCasing = CharacterCasing.Upper;
            txtFee.CharacterCasing = CharacterCasing.Upper;

            toolTip1.SetToolTip(dtpVisitDate, "Consulting Date cannot be before Booking Date...");

            // Set before the handler calls below; cmbDoctor_SelectedIndexChanged does nothing
            // while this is false, so selection events raised while the combos fill are ignored.
            formLoaded = true;
            cmbCategory_SelectedIndexChanged(sender, e);
            lblHelp.Tag = "";
            try
            {
                // The image is picked by DbModule.rensalin and loaded from the Images folder under
                // the start-up path. If the file fails to load, the rest of this try is skipped:
                // the tab removal, the age handlers and the report option.
                this.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                this.tabControl1.TabPages.Remove(this.tabPage3);
                nudAgeFrom9_ValueChanged(sender, e);
                nudAgeTo9_ValueChanged(sender, e);
                string str;
                str = System.Configuration.ConfigurationManager.AppSettings["salesReportTo"];
                // A salesReportTo value of "M" leaves optStart9 unchecked and any other value
                // checks it; a missing setting throws and is ignored.
                optStart9.Checked = str.Equals("M") ? false : true;
            }
            catch (Exception) { }

            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Saves every qualifying grid row for the chosen doctor as one transaction, then records
        /// the returned ids in the grid so a later save skips those rows.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            
            string doctorId = "0";
            int slNo = 0;
            string data = "0";int cnt = 0,recAdded = 0;
            string dateTimeId = CModule.dateTimeId();
            string creditAccId = "0";
            string sql = "";
            DataGridViewRow dgr = null;

            // A "0" from CModule.dateTimeId is treated as a bad system date and stops the save
            // before any database work.
            if (dateTimeId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Counts rows with a non-empty column 1 and more than 3 characters in column 3,
                // leaving out the last grid row. A null cell throws and stops the count at the
                // rows counted so far.
                for (int i = 0; i < g1.Rows.Count - 1; i++)
                {
                    dgr = g1.Rows[i];
                    if (!dgr.Cells[1].Value.ToString().Equals("") && dgr.Cells[3].Value.ToString().Length > 3)
                    {
                        cnt = cnt + 1;
                    }
                }
            }
            catch (Exception) { }

            if(cnt == 0)
            {
                MessageBox.Show("No Item in the OP/Reference Cart..", cmbDoctor.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The confirmation is asked only when the registry value askB4SavingHp is "1".
            if (askB4SavingHp && MessageBox.Show("Continue with Saving?", "[1st/Revisit Booking Details]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Everything below runs only when a real doctor is selected; the placeholder ends the
            // method without saving or any message.
            if (cmbDoctor.Text.Equals("-Select One-")) { }
            else
            {
                // Only whole days count: a visit date of the 10th with a booking date of the 12th
                // gives -2 and aborts.
                TimeSpan daysDiff = dtpVisitDate.Value - dtpBookingDate.Value;
                if (daysDiff.Days < 0)
                {
                    MessageBox.Show("ERROR!! Consulting Date cannot be beyond Booking Date", "Check Your Consulting Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    DataItem selectedItem;
                    selectedItem = (DataItem)cmbDoctor.SelectedItem;
                    doctorId = selectedItem.idField.ToString();
                    
                    // Returns two tagged rows: 'ac' with the income account id from the registry,
                    // and 'sl' with the next serial number for the booking date, which is
                    // max(slNo)+1, or 1 when no journal row exists for that date.
                    sql = "select 'ac' 'fentry',entryValue from registryTable where fentry='mainIncAccId' UNION select 'sl' 'fentry',convert(varchar,case when max(slNo) is null then 1 else max(slNo)+1 end) 'entryValue' from journal j left join sources s on j.srcid=s.srcId  WHERE fdate=@fdate";
                    cmdT.CommandText = sql;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@fdate", CModule.yyyymmdd(dtpBookingDate.Text));
                    SqlDataReader dr = cmdT.ExecuteReader();
                    mainPgbar.Value = 50;
                    while (dr.Read())
                    {
                        if (dr[0].ToString().ToLower().Equals("ac"))
                        {
                            creditAccId = dr[1].ToString();
                        }
                        else if (dr[0].ToString().ToLower().Equals("sl"))
                        {
                            slNo = int.Parse(dr[1].ToString());
                        }
                    }
                    dr.Close();
                }
                catch (Exception ex)
                {
                    // A failure is only reported, and the save goes on with slNo 0 and creditAccId
                    // "0".
                    MessageBox.Show(ex.Message.ToString());
                }

                SqlTransaction trans;
                // Only cmdW is given the transaction, and only cmdW runs until commit or rollback,
                // because SqlClient rejects a command on this connection that lacks the pending
                // transaction.
                trans = DbModule.con.BeginTransaction();

                cmdW.Transaction = trans;
                // The scale becomes cnt + 100, so the per-row value i always stays below Maximum.
                mainPgbar.Maximum = cnt + 100;
                // One slot per counted row; rows that are skipped keep null, so the grid is
                // updated only for rows that were inserted.
                string[] newIds = new string[cnt];

                try
                {
                    cmdW.CommandText = "add_tockenRegister_consultRegister_bulk";
                    cmdW.Parameters.Clear();

                    // Parameters are declared once and set by position inside the loop, so the
                    // order of these Add calls fixes the indexes used there: 1 token, 5 patient
                    // number, 6 patient id, 8 fee status, 16 pCrId, 21 temperature, 22 weight. The
                    // positions addressed through drh, crh, fsh and emh depend on those fields'
                    // values.
                    cmdW.Parameters.Add("@pTockenId", SqlDbType.Int).Value = "0";
                    cmdW.Parameters.Add("@pTockenNo", SqlDbType.SmallInt);
                    cmdW.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpVisitDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                    cmdW.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                    cmdW.Parameters.Add("@pPatientNo", SqlDbType.VarChar);
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pPatientType", SqlDbType.Char, 1).Value = "O";
                    cmdW.Parameters.Add("@pFeeStatus", SqlDbType.SmallInt);
                    cmdW.Parameters.Add("@pBookingDate", SqlDbType.SmallDateTime).Value = dtpBookingDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pBookingTime", SqlDbType.VarChar, 5).Value = dtpBookingTime.Text;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateTimeId;

                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                    cmdW.Parameters.Add("@pDrId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pPaid", SqlDbType.Char);
                    cmdW.Parameters.Add("@pCrId", SqlDbType.Int);
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                    cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int).Value = creditAccId;
                    // One demand time is taken for the whole batch, so every row saved in this
                    // click shares it.
                    cmdW.Parameters.Add("@pDemandTime", SqlDbType.Float).Value = CModule.getNow();
                    cmdW.Parameters.Add("@pTempr", SqlDbType.Float);
                    cmdW.Parameters.Add("@pWeight", SqlDbType.Float);

                    for (int i = 0; i < cnt; i++)
                    {
                        dgr = g1.Rows[i];
                        mainPgbar.Value = i;

                        // A row is sent only when its token cell is non-empty and its tih cell
                        // still reads "0".
                        if (dgr.Cells[tih].Value.ToString().Equals("0") && !dgr.Cells[0].Value.ToString().Equals(""))
                        {
                            cmdW.Parameters[1].Value = dgr.Cells[0].Value.ToString();
                            // The token is appended to the patient number, so patient "A12" with
                            // token 7 is stored as "A12, T#7".
                            cmdW.Parameters[5].Value = dgr.Cells[1].Value.ToString()+", T#"+ dgr.Cells[0].Value.ToString();
                            cmdW.Parameters[6].Value = dgr.Cells[pih].Value.ToString();
                            // Empty cells become "0" so the numeric parameters always get a value.
                            cmdW.Parameters[8].Value = dgr.Cells[fsh].Value.ToString().Equals("") ? "0" : dgr.Cells[fsh].Value.ToString(); ;
                            cmdW.Parameters[drh].Value = dgr.Cells[7].Value.ToString().Equals("") ? "0" : dgr.Cells[7].Value.ToString();
                            cmdW.Parameters[crh].Value = dgr.Cells[drh].Value.ToString().Equals("") ? "0" : dgr.Cells[drh].Value.ToString();
                            // The paid flag is "Y" only when column 8 holds exactly "Y"; any other
                            // text gives "N".
                            cmdW.Parameters[fsh].Value = dgr.Cells[8].Value.ToString().Equals("Y") ? "Y" : "N";
                            cmdW.Parameters[16].Value = dgr.Cells[crh].Value.ToString().Equals("") ? "0" : dgr.Cells[crh].Value.ToString();
                            // Serial numbers run from slNo by row index: with slNo 41, rows 0 to 2
                            // get 41, 42 and 43. A skipped row still uses up its number because i
                            // advances.
                            cmdW.Parameters[emh].Value = (slNo + i); //Not in Data Grid 
                            cmdW.Parameters[21].Value = dgr.Cells[5].Value.ToString().Equals("") ? "0" : dgr.Cells[5].Value.ToString();
                            cmdW.Parameters[22].Value = dgr.Cells[6].Value.ToString().Equals("") ? "0" : dgr.Cells[6].Value.ToString();

                            // The returned id is written into the hidden tih cell once the batch
                            // commits; that is what makes a later save skip this row.
                            newIds[i] = cmdW.ExecuteScalar().ToString();
                            // Only inserted rows are counted, so the message shows how many were
                            // added out of the cnt rows looked at.
                            recAdded=recAdded+1;
                        }
                    }
                    data = recAdded.ToString() + " Patient[s] Added to OP/Reference List..[Total: "+cnt.ToString()  + "]";
                    
                    // The commit comes before any grid change, so a rollback in the catch leaves
                    // the grid exactly as the user typed it.
                    trans.Commit();
                    MessageBox.Show("OK, " + data, "[1st/Re-Visit]", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // After commit, inserted rows get their new id in tih and "N" in cdh, and
                    // every processed row is shown in dark blue.
                    for (int i = 0; i < cnt; i++)
                    {
                        dgr = g1.Rows[i];
                        if (newIds[i] != null)
                        {
                            dgr.Cells[tih].Value = newIds[i];
                            dgr.Cells[cdh].Value = "N";
                        }
                        dgr.DefaultCellStyle.ForeColor = Color.DarkBlue;
                    }

                    // btnAdd is passed as sender, so btnClear_Click resets only the button states
                    // and keeps the grid rows; the lines after it then re-enable print, OK and
                    // Add.
                    btnClear_Click(sender, e);                   
                    btnPrintPdf.Enabled = true;
                    btnEnableOk.Enabled = true;
                    btnAdd.Enabled = true;
                    mainPgbar.Visible = false;
                }
                catch (Exception ex)
                {
                    // The rollback undoes every row already inserted in this batch; the exception
                    // text is then searched for a table name to choose the message.
                    trans.Rollback();
                    if (ex.ToString().ToLower().Contains("tockenregister"))
                    {
                        data = "Solution:  1. Click SAVE again [to Count Tokens Issued to New Patients Regd after Step 2]\n           2. Click Search again, after Ticking [Show Un Paid], and see  all Tokens Issued for the Day & Retype Re-Visit\n           3  Close this Page and Open Again. [Note: If 2 Re-Visits, Click SAVE 2 Times, when Asked, in Solution 1]";
                        // dgr still points at the row that was being saved when the error
                        // happened, so its token is the one reported and replaced.
                        MessageBox.Show(data, "Duplicate Token#: " + dgr.Cells[0].Value.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        try
                        {
                            // A Tag of "0" means no next token is cached yet, so the stored
                            // procedure supplies one for the visit date and doctor. Otherwise the
                            // cached value is incremented, for example "14" becomes "15", and is
                            // stored in both the failing row and the Tag.
                            if (btnAdd.Tag.Equals("0"))
                            {
                                cmdR.CommandText = "select_next_total_TokenNo_on_DutyDate_Doctor";
                                cmdR.Parameters.Clear();
                                cmdR.Parameters.Add("@pDutyDate", SqlDbType.SmallDateTime).Value = dtpVisitDate.Value.ToLongDateString();
                                cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = doctorId;
                                cmdR.Parameters.Add("@pPatientType", SqlDbType.Char).Value = "O";

                                SqlDataReader dr;
                                dr = cmdR.ExecuteReader();
                                if (dr.Read())
                                {
                                    btnAdd.Tag = dr["next"].ToString();
                                }
                                dr.Close();
                                dgr.Cells[0].Value = btnAdd.Tag.ToString();
                            }
                            else
                            {
                                data = btnAdd.Tag.ToString();
                                data = (int.Parse(data) + 1).ToString();
                                dgr.Cells[0].Value = data;
                                btnAdd.Tag = data;
                            }
                        }
                        catch (Exception ex2)
                        {
                            MessageBox.Show(ex2.Message.ToString());
                        }
                    }
                    else if (ex.ToString().ToLower().Contains("consultregister"))
                    {
                        // A failure naming the consultation table is reported as a duplicate
                        // booking for that patient number and token.
                        MessageBox.Show("Duplicate Booking for Patient#: " + dgr.Cells[1].Value.ToString(), "[Duplicate  Entry, Token#:" + dgr.Cells[0].Value.ToString() + "]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Any other failure shows the raw message.
                        MessageBox.Show(ex.Message.ToString(), "[Error Occured, Contact Developers]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        
        /// <summary>
        /// Loads the chosen doctor's fee and validity figures into the labels and locks the patient
        /// entry boxes.
        /// </summary>
        private void cmbDoctor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            string selecteDoc;
            selecteDoc = "0";
            SqlDataReader dr = null;
            // Nothing is queried before Load sets formLoaded, or while the placeholder is
            // selected.
            if (!formLoaded)
            {
            }
            else if (cmbDoctor.Text.Equals("-Select One-"))
            {
            }
            else
            {
                try
                {
                    DataItem selectedItem;
                    selectedItem = (DataItem)cmbDoctor.SelectedItem;
                    selecteDoc = selectedItem.idField.ToString();

                    cmdR.CommandText = "get_consultation_details_on_doctor";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = selecteDoc;
                    // @pDc is the decimal count: 2 with the two-decimal format, 3 otherwise.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;

                    dr = cmdR.ExecuteReader();
                    mainPgbar.Value = 195;
                    // Only the first row is used; when no row comes back the labels keep their
                    // previous values.
                    if (dr.Read())
                    {
                        cmbDoctor.Tag = dr["doctorId"].ToString();
                        lblConsultingFee.Text = dr["ConsultingFee"].ToString();
                        lblValidVisits.Text = dr["validVisits"].ToString();
                        lblValidDays.Text = dr["validDays"].ToString();
                        lblReConsultingFee.Text = dr["reConsultingFee"].ToString();
                        lblReValidVisits.Text = dr["reValidVisits"].ToString();
                        lblReValidDays.Text = dr["reValidDays"].ToString();
                        lblOpDays.Text = dr["opDays"].ToString();
                        // The Tag keeps the loaded text so btnClear_Click can restore it after a
                        // reset.
                        lblOpDays.Tag = lblOpDays.Text;
                    }
                    dr.Close();
                    lblValidDays.Visible = true;
                    lblDays.Visible = true;
                    lblOPsIn.Text = "OPs in";

                    lblReValidDays.Visible = true;
                    lblReDays.Visible = true;
                    lblReOPsIn.Text = "OPs in";

                    // A validity of "0" days hides the days labels and shortens the caption to
                    // "OPs"; the revisit figures get the same treatment below.
                    if (lblValidDays.Text.Equals("0"))
                    {
                        lblValidDays.Visible = false;
                        lblDays.Visible = false;
                        lblOPsIn.Text = "OPs";
                    }
                    if (lblReValidDays.Text.Equals("0"))
                    {
                        lblReValidDays.Visible = false;
                        lblReDays.Visible = false;
                        lblReOPsIn.Text = "OPs";
                    }

                    // After a doctor is chosen, Add is disabled, patientNoLeaveActive is cleared,
                    // and the patient number and phone boxes become read-only.
                    txtMrNo.Focus();
                    patientNoLeaveActive = false;
                    btnAdd.Enabled = false;
                    txtMrNo.ReadOnly = true; 
                    txtPhoneNo.ReadOnly = true;
                }
                catch (Exception) { }
            }

            mainPgbar.Visible = false;
        }

        /// <summary>
        /// The form Tag is split on ';' and its second part parsed as a number. The first
        /// CModule.displayorder entry equal to it is reset to 0; for example, Tag "x;3" clears the
        /// first slot holding 3. The form closes even when the Tag is missing or does not parse.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                string[] dispMask = new string[2];
                dispMask = this.Tag.ToString().Split(';');

                for (int i = 0; i < CModule.displayorder.Length; i++)
                {
                    if (dispMask.Length > 1 && CModule.displayorder[i].Equals(int.Parse(dispMask[1])))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception) { };
            this.Close();
        }

        /// <summary>
        /// Parses the fee and writes it back in fmtStr format, so "12.5" becomes "12.50" with the
        /// two-digit setting. Text that does not parse throws and is left as typed.
        /// </summary>
        private void findTotals()
        {
            float fee = 0, concession = 0, billable = 0, toBePaid = 0;
            try
            {
                if (!txtFee.Text.Equals(""))
                {
                    fee = float.Parse(txtFee.Text);
                }
                if (concession > fee)
                {
                    concession = fee;
                }
                billable = fee - concession;
                txtFee.Text = string.Format(fmtStr, fee);
                if (toBePaid > billable)
                {
                    toBePaid = billable;
                }
            }
            catch (Exception) { }
        }

        //now clear details of patient no, patient name,tocken details
        private void clearControls(bool clearPatientNoDates, bool clearPatientDetails, bool clearTockenDetails)
        {
            try
            {
                // The patient number goes back to the registry value defaultPatientNo and the
                // visit date to the system date.
                if (clearPatientNoDates)
                {
                    txtMrNo.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='defaultPatientNo'");
                    dtpVisitDate.Text = CModule.systemDate.ToLongDateString();
                }
                if (clearPatientDetails)
                {
                    txtPatient.Text = "";
                }
                // Clearing token details readies the form for a new entry by enabling Add;
                // otherwise Edit and Remove are enabled for the current one.
                if (clearTockenDetails)
                {
                    cmbDoctor.Text = "";
                    txtTokenNo.Text = "";
                    txtFee.Text = "0.00";
                    btnAdd.Enabled = true;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                    btnWinPrintBill2.Enabled = false;      
                }
                else
                {
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;
                }
                // bookingBulkRows is reset to 0 on every call, whatever flags are passed.
                bookingBulkRows = 0;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The buttons are always reset; fields and the grid are cleared only when the Clear button
        /// itself is the sender, which lets btnAdd_Click reuse this method to reset buttons alone.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                btnEdit.Text = "Edit";
                btnRemove.Text = "Remove";
                btnPrevOp.Text = "Prev OPs [Pt]";
                btnWinPrintBill2.Enabled = false;
                btnPrevOp.Enabled = false;
                btnPrintPdf.Enabled = false;
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
                btnAdd.Enabled = false;

                if (sender.Equals(btnClear))
                {
                    cmbDoctor.Text = "-Select One-";
                    cmbDoctor.Tag = "0";
                    lblConsultingFee.Text = "0.00";
                    lblValidVisits.Text = "0";
                    lblValidDays.Text = "0";
                    lblReConsultingFee.Text = "0.00";
                    lblReValidVisits.Text = "0";
                    lblReValidDays.Text = "0";
                    txtPatient.Text = "";
                    txtMrNo.Text = "";
                    txtTokenNo.Text = "";
                    txtFee.Text = "";
                    txtAge.Text = "";
                    txtPhoneNo.Text = "";
                    chkPaid.Checked = true;
                    // Restores the OP days caption saved in the Tag by
                    // cmbDoctor_SelectedIndexChanged; any exception here skips the grid reset
                    // below.
                    lblOpDays.Text = lblOpDays.Tag.ToString();
                    // The grid is cut back to a single row.
                    g1.RowCount = 1;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns "N" only when the doctor, visit date and patient match existing bookings and the
        /// user answers No; no match, or any error, returns "Y".
        /// </summary>
        private string continueWithSimilarEntries(int patientId)
        {
            string allData; allData = "";
            SqlDataReader dr = null;
            int i = 1;
            string proceed; proceed = "Y";
            char recordFound;
            recordFound = 'N';
            try
            {
                DataItem selectedItem; string selectedDoc;
                selectedItem = (DataItem)cmbDoctor.SelectedItem;
                selectedDoc = selectedItem.idField.ToString();
                cmdR.CommandText = "similarBookings_regd";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = selectedDoc;
                cmdR.Parameters.Add("@pConsultDate", SqlDbType.SmallDateTime).Value = dtpVisitDate.Value.ToLongDateString();
                cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;

                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // i marks only the first row, so recordFound is set once the query returns at
                    // least one match.
                    if (i == 1)
                    {
                        recordFound = 'Y';
                    }
                    // Each match becomes one block of six fields separated by two spaces, followed
                    // by three line breaks, ahead of the question.
                    allData = allData + dr["patientNo"].ToString();
                    allData = allData + "  " + dr["patient"].ToString();
                    allData = allData + "  " + dr["guardian"].ToString();
                    allData = allData + "  " + dr["dob"].ToString();
                    allData = allData + "  " + dr["place"].ToString();
                    allData = allData + "  " + dr["casee"].ToString();
                    allData = allData + "\n\n\n";
                    i = i + 1;
                }
                dr.Close();
                if (recordFound == 'Y')
                {
                    if (MessageBox.Show(allData + "Do you want to continue?", this.txtMrNo.Text.Trim() + ": Patient Details Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        proceed = "N";
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                // Closes the reader when an exception left it open, so the shared connection can
                // run the next command.
                if (dr != null)
                {
                    dr.Close();
                }
            }
            return proceed;
        }
    }
}
