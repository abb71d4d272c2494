/*
 * Sets up a check-up form for radiology, minor procedure or other test requests. On load it lays
 * out grid g1 and a row of entry boxes lined up with its columns, reads display and print options
 * from the app config and registry values from the database, and fills the service, doctor and
 * request lists. The form's Tag sets the mode: "External" switches to a walk-in layout with a
 * generated patient number, the first ';' part picks the service group, and a "search" or
 * "courseInHospInner" tag carries an entry number and service name that start a search at once.
 * Reads go through cmdR and writes through cmdW, both stored-procedure commands on the shared
 * DbModule.con connection, which must already be open when the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using System.Timers;

namespace Welsaren
{
    public partial class CheckUp : System.Windows.Forms.Form
	{
		 # region  Variables
        /// <summary>
        /// Read from the printingMedia app setting during load.
        /// </summary>
        private String printingMedia = "";
        /// <summary>
        /// Both start at -1, below any valid row or column index of g1.
        /// </summary>
        private int prevg1C = -1;
        private int prevg1R = -1;
        /// <summary>
        /// Money format string chosen during load from a registry value. Every amount box is
        /// formatted with it.
        /// </summary>
        string fmtStr = "";
        string oldEntryNo = "";
        string oldPatientNo = "";
        string patientType = "";
        string subService = "";
        string oldYn = "";
        int companyType = 1;
        /// <summary>
        /// Refresh interval in minutes, kept as text. "0" leaves timer1 off.
        /// </summary>
        string refreshPatientListLabMints = "0";
        #endregion

        /// <summary>
        /// Double buffering here, together with the composited style below, limits flicker when the
        /// grid and the entry boxes repaint.
        /// </summary>
        public CheckUp()
		{
			InitializeComponent();
			this.DoubleBuffered = true;
		}

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // With WS_EX_COMPOSITED, Windows paints the window and all its child controls into
                // one off-screen buffer before drawing.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

		/// <summary>
		/// Builds the whole initial state of the form. Layout goes first, then mode flags from Tag,
		/// then database lookups, then the automatic search. Several try blocks only show a
		/// message, or say nothing, so a failing step leaves the form partly filled instead of
		/// closing it.
		/// </summary>
		private void CheckUp_Load(object sender, System.EventArgs e)
		{
            SqlDataReader dr = null;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            String s = "";

            // Adds a placeholder item and selects it, so the card combo never starts blank.
            cmbCardNo.Items.Add("-Select One-");
            cmbCardNo.Text = "-Select One-"; 

            
            txtServiceAdvice.CharacterCasing = CharacterCasing.Upper;
            txtResult.CharacterCasing = CharacterCasing.Upper;
            txtRemarks.CharacterCasing = CharacterCasing.Upper;

            txtPatientNo.CharacterCasing = CharacterCasing.Upper;
            txtEntryNo.CharacterCasing = CharacterCasing.Upper;

            printingMedia = ConfigurationSettings.AppSettings["printingMedia"];

            // The grid has 30 rows and 9 columns. The loop blanks rows 0 to 28, so those cells
            // hold empty strings instead of nulls.
            g1.RowCount = 30;
            g1.ColumnCount = 9;
            for (int i = 0; i < g1.RowCount - 1; i += 1)
            {
                gdr = g1.Rows[i];
                for (int j = 0; j < g1.ColumnCount; j += 1)
                {
                    gdr.Cells[j].Value = "";
                }
            }
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            g1.Columns[0].HeaderText = "SS Id";
            g1.Columns[1].HeaderText = "S#";
            g1.Columns[2].HeaderText = "[Y/N]";
            g1.Columns[3].HeaderText = "Sub Service";
            g1.Columns[4].HeaderText = "Advice";
            g1.Columns[5].HeaderText = "Result";
            g1.Columns[6].HeaderText = "Fee";
            g1.Columns[7].HeaderText = "Ins.";
            // Columns 0 and 8 are hidden and have zero width. They can hold values the user does
            // not see.
            g1.Columns[0].Width = 0;
            g1.Columns[0].Visible = false;
            g1.Columns[1].Width = 40;
            txtSl.Width = g1.Columns[1].Width;
            g1.Columns[2].Width = 60;
            txtYn.Width = g1.Columns[2].Width;
            g1.Columns[3].Width = 210;
            txtSs.Width =  g1.Columns[3].Width;
            g1.Columns[4].Width = 180;
            txtAd.Width = g1.Columns[4].Width;
            g1.Columns[5].Width = 180;
            txtRs.Width = g1.Columns[5].Width;
            g1.Columns[6].Width = 50;
            txtCh.Width = g1.Columns[6].Width ;
            g1.Columns[6].Width = 60;
            txtCh.Width = g1.Columns[6].Width ;
            g1.Columns[7].Width = 60;
            txtIns.Width = g1.Columns[7].Width - 20;
            g1.Columns[8].Width = 0;
            g1.Columns[8].Visible = false;

            // Places the entry boxes left to right, starting just after cmdPlus, each as wide as
            // its grid column, so the editing row lines up with g1. For example, txtYn starts
            // where txtSl ends, 40 pixels later. txtIns is 20 pixels narrower than its 60-pixel
            // column, which leaves room for cmdPlus2.
            txtSl.Left = cmdPlus.Left +cmdPlus.Width+1;
            txtYn.Left = txtSl.Left + txtSl.Width;
            txtSs.Left = txtYn.Left + txtYn.Width;
            txtAd.Left = txtSs.Left + txtSs.Width;
            txtRs.Left = txtAd.Left + txtAd.Width;
            txtCh.Left = txtRs.Left + txtRs.Width;
            txtIns.Left = txtCh.Left + txtCh.Width;
            cmdPlus2.Left = txtIns.Left + txtIns.Width;

            // The caption labels take the same widths and left edges as the boxes beneath them.
            lblSl.Width = txtSl.Width;
            lblYn.Width = txtYn.Width;
            lblSsName.Width = txtSs.Width;
            lblAd.Width = txtAd.Width;
            lblRs.Width = txtRs.Width;
            lblCh.Width = txtCh.Width;
            
            lblSl.Left = txtSl.Left;
            lblYn.Left = txtYn.Left;
            lblSsName.Left=txtSs.Left;
            lblAd.Left = txtAd.Left;
            lblRs.Left = txtRs.Left;
            lblCh.Left = txtCh.Left;

            txtYn.CharacterCasing = CharacterCasing.Upper;
            // txtCh shares the KeyPress handler of txtYn, and five boxes share one KeyUp handler.
            // Any change to those handlers affects all the boxes that use them.
            txtYn.KeyPress += new KeyPressEventHandler(txtYn_KeyPress);
            txtCh.KeyPress += new KeyPressEventHandler(txtYn_KeyPress);

            txtYn.KeyUp += new KeyEventHandler(txtYn_KeyUp);
            txtSs.KeyUp += new KeyEventHandler(txtYn_KeyUp);
            txtAd.KeyUp += new KeyEventHandler(txtYn_KeyUp);
            txtRs.KeyUp += new KeyEventHandler(txtYn_KeyUp);
            txtCh.KeyUp += new KeyEventHandler(txtYn_KeyUp);
            g1.DefaultCellStyle.WrapMode=DataGridViewTriState.True;
            g1.ColumnHeadersDefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[2].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[6].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[7].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
            // Tag must be set before the form loads, because Tag.ToString() is called on it with
            // no null check.
            if (this.Tag.ToString().Contains("External"))
            {
                external = true;
            }
            // Saves the entry number as it is at load time, before any search fills in a new one.
            oldEntryNo = txtEntryNo.Text.Trim();
            if (external)
            {
                txtInsurance.Enabled = false;
            }
            // In external mode a new patient number is drawn from the uRpatientNo counter for the
            // login location. Inpatient details such as weight, admission date and category are
            // hidden, and the typed name, age, gender and phone fields are shown.
            if (external)
            {
                txtPatientNo.Text = DbModule.getEntryNo("uRpatientNo",DbModule.loginLocationId);
                lblPatient.Visible = false;
                lblDob.Visible = false;
                lblGender.Visible = false;
                lblGuardian0.Text = "Phone/Mobile";
                lblGuardian.Visible = false;
                txtPhoneNo.Visible = true;
                txtPatient.Visible = true;
                txtAge.Visible = true;
                txtGender.Visible = true;
                lblWeight0.Visible = false;
                lblWeight.Visible = false;
                btnNewPatient.Visible = true;
                lblAdmittedDate0.Visible = false;
                lblAdmittedDate.Visible = false;
                lblCategory0.Visible = false;
                lblCategory.Visible = false;
                companyType = 2;
            }

            // Both commands use the shared connection and call stored procedures only. CommandText
            // and parameters are swapped before each call.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            
            dtpBookingDate.Format = DateTimePickerFormat.Custom;
            dtpBookingDate.CustomFormat = "dd-MM-yyyy";
            // The pickers start at CModule.systemDate, the application's date, not the machine
            // clock. They show it as dd-MM-yyyy.
            dtpBookingDate.Text = CModule.systemDate.ToLongDateString();

			dtpDate.Format = DateTimePickerFormat.Custom;
			dtpDate.CustomFormat="dd-MM-yyyy";
			dtpDate.Text = CModule.systemDate.ToLongDateString();

            dtpCollectionDate.Format = DateTimePickerFormat.Custom;
            dtpCollectionDate.CustomFormat = "dd-MM-yyyy";
            dtpCollectionDate.Text = CModule.systemDate.ToLongDateString();

            dtpTime.Format = DateTimePickerFormat.Custom;
            dtpTime.CustomFormat = "HH:mm";
            dtpTime.ShowUpDown = true;

            try
			{
                s = ConfigurationSettings.AppSettings["askB4SavingHp"];
                // If one of these app settings is missing, s is null and Equals throws. The catch
                // below then shows the message and skips the rest of this block, including the
                // registry reads and the service and doctor lists.
                askB4SavingHp = (s.Equals("1")) ? true : false;

                s = ConfigurationSettings.AppSettings["serviceWinPrintBill"];
                btnWinPrintBill.Visible = (s.Equals("1")) ? true : false;
                btnDosPrintBill.Visible = (s.Equals("1")) ? false : true;

                s = ConfigurationSettings.AppSettings["serviceWinPrintReport"];
                btnWinPrintReport.Visible = (s.Equals("1")) ? true : false;
                btnPdfPrintReport.Visible = (s.Equals("1")) ? false : true;

                s = ConfigurationSettings.AppSettings["printContinouslySvc"];
                chkServicesPrintContinously.Checked = (s.Equals("1")) ? true : false;


                // select_entryValue returns one registry value by key. The same command is reused
                // for several keys by changing only the parameter value. A key with no row makes
                // ExecuteScalar return null, and ToString then throws.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value =  "paisaHas2DigitsOnly";
                // "1" gives two decimals and any other value gives three. For example, 12.5 shows
                // as "12.50" or as "12.500".
                fmtStr =  (cmdR.ExecuteScalar().ToString() == "1") ? "{0:0.00}" :"{0:0.000}" ;

                cmdR.Parameters[0].Value =  "PatientNoCaption";
                lblPatientNo.Text  =  cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "PatientCaption";
                lblPatient.Text =cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value =  "refreshPatientListLabMints";
                refreshPatientListLabMints = cmdR.ExecuteScalar().ToString();

                if (!external)
                {
                    txtPatientNo.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='defaultPatientNo'");
                }


                // Only the first ';' part of Tag picks the group. "Minor" gives MINOR PROCEDURES,
                // "Other" gives OTHER TESTS, and anything else gives RADIOLOGY.
                String[] strn = this.Tag.ToString().Split(';');
                s = "RADIOLOGY";
                if (strn[0].Contains("Minor"))
                {
                    s = "MINOR PROCEDURES";
                }
                else if (strn[0].Contains("Other"))
                {
                    s = "OTHER TESTS";
                }
                cmdR.CommandText = "select_services_unreserved_on_group";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pServiceGroup", SqlDbType.VarChar).Value = s;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbService.Items.Add(dr["serviceName"].ToString());
                }
                dr.Close();
                // The placeholder is added after the database names, so it is the last item.
                cmbService.Items.Add("-Select One-");
                txtDiscount.Text = String.Format(fmtStr, 0);  // selecting the placeholder works out the totals
                cmbService.Text = "-Select one-";

                cmdR.CommandText = "select_employees_on_designation";
                cmdR.Parameters.Clear();
                // External mode lists TEMP DOCTOR staff and also lets the user type a name freely.
                // SELF is added last and is the default.
                cmdR.Parameters.Add("@pDesignation",SqlDbType.VarChar).Value = (external) ? "TEMP DOCTOR" :"DOCTOR";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbDoctor.Items.Add(dr["employee"].ToString());
                }
                dr.Close();
                cmbDoctor.Items.Add("SELF");
                cmbDoctor.Text = "SELF";
                if (external)
                {
                    cmbDoctor.DropDownStyle = ComboBoxStyle.DropDown;
                }
                // Deletes the service images of the logged-in user that are not attached to any
                // service register entry.
                cmdW.CommandText = "delete_serviceImages_not_Attachedto_serviceRegister";
                cmdR.Parameters.Clear();
                cmdW.Parameters.Add("@pLoginuserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.ExecuteNonQuery();
                // Minutes are turned into milliseconds. For example, "5" gives 5 * 60 * 1000 =
                // 300000. Text that is not a number throws FormatException, which the catch
                // reports.
                if (!refreshPatientListLabMints.Equals("0"))
                {
                    timer1.Enabled = true;
                    timer1.Interval = int.Parse(refreshPatientListLabMints) * 60 * 1000;
                }
            }
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				// Closes the reader if an exception left it open part way through a read.
				if (dr != null) dr.Close();
			}
            lblHelp.Text = "1. How To Upload X-Ray Film/Report? \n    (i)  Click S# on the Main Page and see the Sub Service Name shown in this Page. "+ 
                "  (ii)   Click Browse and Select Film/Report file.\n    (iii)   Finally Click Submit.   (iv)   Follow the same procedures " +
                "for other Sub Services.\n" +
                "\n2. How To Remove an X-Ray Film/Report? \n    (i)  Click S# on the Main Page and see the Sub Service Name shown in this Page. "+ 
                "  (ii)   Click Browse and Select Film/Report file.\n    (iii)  Then Click Remove. ";
            
            // Every amount box starts at zero in the chosen format, for example "0.00" or "0.000".
            txtBalance.Text = String.Format(fmtStr, 0);
            txtInsurance.Text = String.Format(fmtStr, 0);
            txtDiscount.Text = String.Format(fmtStr, 0);
            txtFee.Text = String.Format(fmtStr, 0);
            txtPaid.Text = String.Format(fmtStr, 0);
            lblStatus.Text = "";
            // The status label is cleared, and it is hidden in external mode.
            lblStatus.Visible = external ? false : true;


			// The result and remarks boxes reuse the key handler of the advice box.
			txtResult.KeyPress += new KeyPressEventHandler (txtServiceAdvice_KeyPress);
			txtRemarks.KeyPress += new KeyPressEventHandler (txtServiceAdvice_KeyPress);

            btnPdfPrintReport.Enabled = false;
            btnWinPrintReport.Enabled = false;

            // The booking date picker shares the handler of dtpDate, so changing either date runs
            // the same logic.
            dtpBookingDate.ValueChanged += new EventHandler(dtpDate_ValueChanged);
            btnRemove.Enabled = false;

            txtFee.Text = String.Format(fmtStr, 0);
            txtDiscount.Text = String.Format(fmtStr, 0);
            txtBalance.Text = String.Format(fmtStr, 0);
            txtInsurance.Text = String.Format(fmtStr, 0);
            txtPaid.Text = String.Format(fmtStr, 0);

            // The user cannot type into grid cells. Values come in through the aligned entry
            // boxes. Clicking a column header does not sort the grid by itself.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn c in g1.Columns)
                c.SortMode = DataGridViewColumnSortMode.Programmatic;

            g1.BackgroundColor = this.BackColor;
            g1.DefaultCellStyle.BackColor = Color.Ivory;
            g1.GridColor = Color.Bisque;
            g1.DefaultCellStyle.SelectionBackColor = Color.LightGray;
            g1.DefaultCellStyle.SelectionForeColor = Color.Blue;

            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            g2.EditMode = DataGridViewEditMode.EditProgrammatically;
            g2.BackgroundColor = this.BackColor;
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.RowsDefaultCellStyle.ForeColor = Color.Green;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;

            g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            try
            {
                // Here the whole Tag is tested for "Radio", "Minor" and "Others", unlike the
                // first-part test above. If nothing matches, s keeps the value it last held.
                if (this.Tag.ToString().Contains("Radio"))
                {
                    s = "RADIOLOGY";
                }
                else if (this.Tag.ToString().Contains("Minor"))
                {
                    s = "MINOR PROCEDURES";
                }
                else if (this.Tag.ToString().Contains("Others"))
                {
                    s = "OTHER TESTS";
                }
                // Loads the request rows for group s on the system date into g2. Only column 3
                // (P#) and column 4 (Patient) stay visible. A result with fewer than nine columns
                // throws on the indexing, and the catch reports it.
                cmdR.CommandText = "select_serviceRequest_details_all";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pType", SqlDbType.VarChar).Value = s;
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value =
                            CModule.systemDate.ToLongDateString();
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g2.DataSource = ds.Tables[0];
                g2.Columns[1].Visible = false;
                g2.Columns[2].Visible = false;
                g2.Columns[5].Visible = false;
                g2.Columns[6].Visible = false;
                g2.Columns[7].Visible = false;
                g2.Columns[0].Visible = false;
               g2.Columns[8].Visible = false;
               g2.Columns[3].Width = 50;
               g2.Columns[4].Width = 110;
                g2.Columns[3].HeaderText = "P#";
                g2.Columns[4].HeaderText = "Patient";
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            txtPatient.CharacterCasing = CharacterCasing.Upper;
            txtGender.CharacterCasing = CharacterCasing.Upper;
            try
            {
                // A search Tag is split on ';'. Part 1 holds the entry number and part 2 the
                // service name. The search runs as if its button were clicked, then the control
                // panel is locked and lblClose is shown. A Tag with too few parts is ignored
                // without any message.
                if (this.Tag.ToString().Contains("search"))
                {
                    String[] st = this.Tag.ToString().Split(';');
                    cmbService.Text = st[2];
                    txtEntryNo.Text = st[1];
                    btnSearchBillNo_Click(sender, e);
                    gpbControlPanel.Enabled = false;
                    lblClose.Visible = true;
                    
                }
            }
            catch (Exception ex) { }

            try
            {
                // A courseInHospInner Tag uses part 2 for the entry number and part 4 for the
                // service. Unlike the search case, failures here are shown to the user.
                if (this.Tag.ToString().Contains("courseInHospInner"))
                {
                    String[] st = this.Tag.ToString().Split(';');
                    txtEntryNo.Text = st[2];
                    cmbService.Text = st[4];
                    btnSearchBillNo_Click(sender, e);
                    gpbControlPanel.Enabled = false;
                    lblClose.Visible = true;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }

            // Set only after every loading step has finished, including any automatic search
            // above.
            formLoaded = true;

            try
            {
                // The form image comes from the Images folder under the startup path and depends
                // on DbModule.rensalin. The tab images are loaded by a bare file name, relative to
                // the current working directory. A missing file is ignored and leaves the
                // background unchanged.
                this.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" +( !DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg" ));
                tabPage1.BackgroundImage = System.Drawing.Image.FromFile("veltenex2.jpg");
                tabPage2.BackgroundImage = System.Drawing.Image.FromFile("veltenex2.jpg");
            }
            catch (Exception ex) { }
            lblSubService.Text = "";
		}
	}
}
