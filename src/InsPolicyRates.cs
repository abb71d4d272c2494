/*
 * Manages insurance policy rates: each policy master is a company, card, calculation method,
 * service-only flag and validity period, and it owns a list of per-service rates. PolicyRates_Load
 * fills the three combos and the policy grid g1, then fills the service grid g2 through
 * chkSubService_CheckedChanged. Clicking a g1 row copies that policy into the header fields and
 * stores its id in clickedId, which then drives the g2 reload, the save and the delete. The editor
 * boxes above g2 write the rate and the percent flag back into g2's current row. btnAdd_Click
 * saves the master and its child rate rows in one transaction, and afterwards showitems and
 * btnClear_Click refresh both grids.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Welsaren
{
	/// <summary>
	/// Form with two grids. g1 lists the stored policy masters, with columns S#, hidden PmID,
	/// company, card, calculation, service-only Y/N, and from and to dates. g2 lists services, with
	/// columns S#, hidden service id, name, rate, and a Y/N flag read as rate-in-percent.
	/// </summary>
	public class InsPolicyRates : System.Windows.Forms.Form
	{
        //--------------------------------------------------------------------------------------

        private SqlCommand cmdR, cmdW;  // reading, writing 
        /// <summary>
        /// formLoaded stays false until PolicyRates_Load finishes, so date changes made during
        /// setup are not checked. checkDateValidity is cleared while dtpFromDate_ValueChanged moves
        /// the To date itself, which keeps that handler from running again for its own change.
        /// </summary>
        private bool formLoaded, checkDateValidity;  //yyy, 031020

        private bool changes;
		private int columnNdx, clickedId;
		private string oldEntryNo = "";  //yyy, 210920

		DataGridViewTextBoxEditingControl dgvTxtBox = new DataGridViewTextBoxEditingControl();
		DataGridViewRow gdr;

        private int  sn  = 1,    // service Name
                     rt  = 2,    // rate
                     am  = 3,    // amount
                     snh = 0;    // service Name.HMS ID and order of integration in TAB pages

        /// <summary>
        /// Format used by txtRate_Leave to show rates with two decimals, so 7.5 becomes "7.50".
        /// </summary>
        private string fmtStr = "{0:0.00}";  // c2
 
        //--------------------------------------------------------------------------------------

        private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.DataGridView g2;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbCompany;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbCard;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCalculation;

        private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.CheckBox chkServiceOnly;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnCompany;
        private System.Windows.Forms.Button btnCard;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Button cmdPlus;
        private System.Windows.Forms.TextBox txtSrl;
        private System.Windows.Forms.Label lblSrl;
        private System.Windows.Forms.TextBox txtService;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.CheckBox chkIsRate;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.CheckBox chkNonZeroOnly;
        

		/// <summary>
		/// Builds the designer controls, then turns on the form's own double buffering.
		/// </summary>
		public InsPolicyRates()
		{
			InitializeComponent();

            this.DoubleBuffered = true;   // yyy, for double buffering, to avoid flickering
        }
        /// <summary>
        /// Adds an extended window style bit to the base creation parameters. It must be done here
        /// because the value is read when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams   // yyy, 080710
        { get { CreateParams cp = base.CreateParams; cp.ExStyle |= 0x02000000; return cp; } }


        /// <summary>
        /// Runs once when the form loads. The database work comes first, and any exception in it is
        /// swallowed so the form still opens. The date-check handlers are attached, and formLoaded
        /// is set, only at the end.
        /// </summary>
        private void PolicyRates_Load(object sender, System.EventArgs e)
		{
            // cmdR is used for every read and cmdW for every write, and both use the shared
            // DbModule.con. Each use replaces CommandText and clears Parameters, because values
            // left from the previous procedure would otherwise be sent again.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
 
            g2.BackgroundColor = this.BackColor;
            dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = "dd-MM-yyyy";
            // The validity period defaults to the whole calendar year of CModule.systemDate. The
            // dates are built from year, month and day, so the current culture does not matter.
            dtpFromDate.Value = new DateTime(CModule.systemDate.Year, 1, 1);

            dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpToDate.CustomFormat = "dd-MM-yyyy";
            dtpToDate.Value = new DateTime(CModule.systemDate.Year, 12, 31);

            SqlDataReader rr = null;

            this.g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
            this.g2.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.75f, FontStyle.Regular, GraphicsUnit.Point, 0);  // yyy, 200920

            try
            {
                showitems();

                {
                    // Policy Rates displayed in amt or float //yyy 180919
                    if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='paisaHas2DigitsOnly'") == "1")
                        fmtStr = "{0:0.00}";  // paisa has got 2 digits only
                    else fmtStr = "{0:0.00}";
                }

                cmdR.CommandText = "sponserCompanies_all";
                // Each reader is closed before the next ExecuteReader. A connection without
                // multiple active result sets allows only one open reader at a time.
                rr = cmdR.ExecuteReader();
                while(rr.Read())
                    cmbCompany.Items.Add(rr[2].ToString());
                rr.Close();
                // The "-Select One-" entry is added after the database items and shown as the
                // current text. btnAdd_Click and btnClear_Click compare against this exact text to
                // mean nothing is chosen.
                cmbCompany.Items.Add("-Select One-");
                cmbCompany.Text = "-Select One-";

                // yyy, 020220
                cmdR.CommandText = "select_all_calculations";
                rr = cmdR.ExecuteReader();
                while (rr.Read())
                    cmbCalculation.Items.Add(rr["calculation"].ToString());
                rr.Close();
                cmbCalculation.Items.Add("-Select One-");
                cmbCalculation.Text = "-Select one-";

                // Card-Policy Combo 110422
                cmdR.CommandText = "select_all_cards";
                rr = cmdR.ExecuteReader();
                while (rr.Read())
                    cmbCard.Items.Add(rr["fCard"].ToString());
                rr.Close();
                cmbCard.Items.Add("-Select One-");
                cmbCard.Text = "-Select One-";

                // yyy, 020220   policy rates 
                SqlDataAdapter da = new SqlDataAdapter();
                DataSet ds = new DataSet();
                cmdR.CommandText = "get_policyMaster";
                cmdR.Parameters.Clear();
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g1.DataSource = ds.Tables[0];

                g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[1].Visible = false;  // PmID is Invisible

                // RowCount - 1 leaves out the grid's trailing new-row placeholder. Rows are
                // numbered from 1 into column 0, which overwrites whatever that column held from
                // the query.
                for (int j = 0; j < g1.RowCount - 1; j++) g1.Rows[j].Cells[0].Value = (j + 1).ToString();
                g1.Columns[0].HeaderText = "S#";
                g1.Columns[0].Width = 36;
                g1.Columns[2].HeaderText = "Company Name";
                g1.Columns[2].Width = 130;
                g1.Columns[3].HeaderText = "Card";
                g1.Columns[3].Width = 80;
                g1.Columns[4].HeaderText = "Calculations";
                g1.Columns[4].Width = 105;
                g1.Columns[5].HeaderText = "Service Only";
                g1.Columns[5].Width = 89;
                g1.Columns[6].HeaderText = "Validity From";
                g1.Columns[7].HeaderText = "Validity To";

                // Fills g2 for clickedId, which is still 0 here, so no stored policy is selected
                // yet.
                chkSubService_CheckedChanged(sender, e);
            }
            catch (Exception) { }
            finally { if (rr != null) rr.Close(); }

            // yyy 200920
            try
            {
                // The search image is optional. If the file is missing from the startup folder,
                // the exception is ignored and the buttons show no picture.
                btnCompany.Image = Image.FromFile(Application.StartupPath + "\\Search1.jpg");
                btnCard.Image = Image.FromFile(Application.StartupPath + "\\Search1.jpg");
            }
            catch (Exception) { }

            // The handlers are attached only after the default January 1 to December 31 range is
            // set, so those first assignments never trigger the From/To check. The same handler
            // serves both pickers.
            dtpFromDate.ValueChanged  += new System.EventHandler(dtpFromDate_ValueChanged);
            dtpToDate.ValueChanged += new System.EventHandler(dtpFromDate_ValueChanged);
            
            // yyy, 020220  dgv 
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            // Programmatic sort mode means a header click does not reorder rows by itself, so the
            // S# numbers written in column 0 keep matching row order.
            foreach (DataGridViewColumn c in g1.Columns)
                c.SortMode = DataGridViewColumnSortMode.Programmatic;

            g1.BackgroundColor = this.BackColor;
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            g1.RowHeadersWidth = 31;  //yyy, 200920


            // date range validity yyy 210920
            checkDateValidity = true; 

            // From here on, date changes by the user are checked by dtpFromDate_ValueChanged.
            formLoaded = true;

            // yyy, 020220
            btnOk.Enabled = true;
            // The form starts in add mode. Edit and Remove are enabled only after a g1 row is
            // clicked.
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;

            // yyy 070320
            try { this.BackgroundImage = Image.FromFile(Application.StartupPath + @"\Images\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg")); } catch (Exception) { }  // yyy 270320
        }

        /// <summary>
        /// Rebinds g1 to the result of get_policyMaster and reapplies alignment, widths, headers
        /// and row numbers. These must be set again after every bind because the bind replaces the
        /// column objects. It is called after each save and delete to show the current masters.
        /// </summary>
        private void showitems()
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            cmdR.CommandText = "get_policyMaster";
            cmdR.Parameters.Clear();
            da.SelectCommand = cmdR;
            da.Fill(ds);
            g1.DataSource = ds.Tables[0];

            g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.Columns[1].Visible = false;  // PmID is Invisible
            // Numbers only the data rows. An empty result leaves only the placeholder row, and the
            // loop does nothing.
            for (int j = 0; j < g1.RowCount - 1; j++) g1.Rows[j].Cells[0].Value = (j + 1).ToString();
            g1.Columns[0].HeaderText = "S#";
            g1.Columns[0].Width = 36;
            g1.Columns[2].HeaderText = "Company Name";
            g1.Columns[2].Width = 130;
            g1.Columns[3].HeaderText = "Card";
            g1.Columns[3].Width = 80;
            g1.Columns[4].HeaderText = "Calculations";
            g1.Columns[4].Width = 105;
            g1.Columns[5].HeaderText = "Service Only";
            g1.Columns[5].Width = 89;
            g1.Columns[6].HeaderText = "Validity From";
            g1.Columns[7].HeaderText = "Validity To";
        }

        /// <summary>
        /// Copies the clicked g2 data row into the editor boxes. The flag box is checked only when
        /// column 4 holds exactly "Y". The header row (index -1) and the placeholder row are
        /// ignored.
        /// </summary>
        private void g2_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)   // yyy, 120811
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g2.RowCount - 1)      // ignore blank & column header
                {
                    txtSrl.Text = g2.CurrentRow.Cells[0].Value.ToString();
                    txtService.Text = g2.CurrentRow.Cells[2].Value.ToString();
                    txtRate.Text = g2.CurrentRow.Cells[3].Value.ToString();
                    if (g2.CurrentRow.Cells[4].Value.ToString() == "Y")
                        chkIsRate.Checked = true;
                    else chkIsRate.Checked = false;

                    // Clicking the flag column puts focus on the percent checkbox. Any other
                    // column puts it on the rate box, so typing changes the rate straight away.
                    if (e.ColumnIndex == 4)  // is Rate
                        chkIsRate.Focus();
                    else txtRate.Focus();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Remembers the row just entered in gdr.
        /// </summary>
        private void g2_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			gdr = g2.Rows[e.RowIndex];
		}

		/// <summary>
		/// Before closing, clears this form's entry in CModule.displayorder. The number to match is
		/// the second ';'-separated part of Tag. For example, Tag "x;7" zeroes the first element
		/// equal to 7. A Tag with no ';' matches nothing.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
            try
            {
                string[] tgs = this.Tag.ToString().Split(';');
                for (int k = 0; k < CModule.displayorder.Length && tgs.Length > 1; k++)
                    if (CModule.displayorder[k] == int.Parse(tgs[1]))
                    {
                        CModule.displayorder[k] = 0;
                        break;
                    }
            }
            catch (Exception) { }

            // Reached even when Tag is null or not numeric, because that exception is swallowed
            // above.
            Close();
		}

		/// <summary>
		/// Handles both OK and Edit, since both buttons are wired here, and sender tells them
		/// apart. clickedId 0 sends a new master, and a non-zero value names the master to change.
		/// The master and its rate rows are written in one transaction.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
            DataGridViewRow gr;
            int unRated = 0; // count of rated services // yyy, 020220

            // Validation..
            if (cmbCompany.Text.Equals("-Select One-") || cmbCard.Text.Equals("-Select One-") || cmbCalculation.Text.Equals("-Select One-"))  //yyy, 020220-calculation added
            {
                // Any combo still on the sentinel text stops the save before any database work.
                MessageBox.Show("Check  Compulsory Entries", "* Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
            }

            // yyy, 170818
            try
            {
                // Counts g2 data rows whose rate in column 3 is above 0. At least one is required,
                // so a policy with every rate at 0.00 is refused.
                for (int q = 0; q < g2.RowCount - 1; q++)
                {
                    gr = g2.Rows[q];
                    if (float.Parse(gr.Cells[3].Value.ToString()) > 0) unRated++;  // if g2 has computed rates only for services
                }

                if (unRated == 0)  // no rates
                {
                    MessageBox.Show("No Services Selected in the Lower List..", "Rates Missing!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Edit needs a policy picked in g1. After btnClear_Click, clickedId is 0 and the
                // edit stops here.
                if (sender == btnEdit && clickedId == 0)
                {
                    MessageBox.Show("No Entry Selected to Change..", "Entry Missing!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception) { }

            // Starts a transaction on the shared connection and attaches it to cmdW. The master
            // and every sub row commit together or roll back together.
            SqlTransaction myTrans = DbModule.con.BeginTransaction();
            cmdW.Transaction = myTrans;

            try
            {
                string policyIdStrIn = "0";
                int j;

                // YYY, 031020   OBJECT--RETURN TYPE -- SQL Server stored procedures are written without Output parameters
                // Generate the Policy Master ID...
                cmdW.CommandText = "add_edit_policyMaster"; 
                cmdW.Parameters.Clear();

                // Sends clickedId as @pPmId, so 0 for a new policy or the chosen PmID for a
                // change. The procedure's single result is read below as the id the sub rows hang
                // under.
                cmdW.Parameters.Add("@pPmId", SqlDbType.SmallInt).Value = clickedId;
                cmdW.Parameters.Add("@pCompanyName", SqlDbType.VarChar).Value = cmbCompany.Text;
                cmdW.Parameters.Add("@pCard", SqlDbType.VarChar).Value = cmbCard.Text; // 110422
                cmdW.Parameters.Add("@pCalculation", SqlDbType.VarChar).Value = cmbCalculation.Text; // 110422

                // Only the date part is sent, as long date text, so any time of day held by the
                // pickers is not passed on.
                cmdW.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.ToLongDateString();  // yyy, 160122
                cmdW.Parameters.Add("@pServiceOnly", SqlDbType.VarChar).Value = (chkServiceOnly.Checked ? "Y" : "N");

                // ExecuteScalar returns the first column of the first row, which is taken as the
                // policy master id for the child inserts.
                policyIdStrIn = cmdW.ExecuteScalar().ToString();

                // Generate CHILD --- RECORDS -- Policy Sub records.. 
                cmdW.CommandText = "add_policySub";
                cmdW.Parameters.Clear();

                // The four parameters are created once. Only the last three values change for each
                // row, which avoids rebuilding the collection inside the loop.
                cmdW.Parameters.Add("@pPmId",   SqlDbType.SmallInt).Value = policyIdStrIn;
                cmdW.Parameters.Add("@pInsId",  SqlDbType.SmallInt); // @Parameters[1]
                cmdW.Parameters.Add("@pRate",   SqlDbType.Float); // [2]
                cmdW.Parameters.Add("@pIsRate", SqlDbType.Char, 1); // [3] 

                for (j = 0; j < g2.RowCount - 1; j++)
                {
                    gr = g2.Rows[j];

                    // Only rows with a positive rate are stored. For example, rates 0.00, 12.50
                    // and 0 insert one sub row, for the second service.
                    if (float.Parse(gr.Cells[3].Value.ToString()) > 0)  // that row only fr saving, yyy, 161121
                    {
                        // The service id comes from the hidden column 1 of g2, and the rate comes
                        // from column 3 as text.
                        cmdW.Parameters[1].Value = gr.Cells[1].Value.ToString();
                        cmdW.Parameters[2].Value = gr.Cells[3].Value.ToString();
                        if(gr.Cells[4].Value.ToString()=="Y")   // yyy 161121
                            cmdW.Parameters[3].Value = "Y";
                        else cmdW.Parameters[3].Value = "N";
                        cmdW.ExecuteNonQuery();
                    }
                }


                // Commits only after the master and every qualifying sub row succeed.
                myTrans.Commit();
                MessageBox.Show("OK..");

                // Refreshes g1 and resets the form to add mode with clickedId 0.
                showitems();  // yyy, 160122
                btnClear_Click(sender, e);  // yyy, 160122
            }
            catch (Exception x)
            {
                // Any failure undoes the master and the sub rows already written in this
                // transaction.
                myTrans.Rollback();
                // A failure is reported as a duplicate when the exception text names
                // no_duplicate_company_card_pair, meaning the same company and card pair already
                // exists. Any other failure shows the plain exception message.
                if (x.ToString().Contains("no_duplicate_company_card_pair")) // yyy, 430422 110422
                    {
                    string ss = "Duplicate Company & Card Pair.. [Same Card/Policy Name not allowed at a time for a Company..]";
                    MessageBox.Show(ss, cmbCompany.Text + "/" + cmbCard.Text , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else MessageBox.Show(x.Message.ToString());
            }

            // Reloads g1 after both success and failure, so the grid shows the committed state.
            showitems(); // yyy, 030220
		}

		private void btnDenyAll_Click(object sender, System.EventArgs e)
		{
            try
            {
                if (g2.CurrentRow.Index >= 0 && g2.CurrentCell.ColumnIndex > 0)  // 0=slno
                {
                    DataGridViewRow gr;
                    for (int j = 0; j < g2.RowCount - 1; j++)
                    {
                        gr = g2.Rows[j];
                        gr.Cells[g2.CurrentCell.ColumnIndex].Value = "N";
                    }
                }
            }
            catch (Exception) { }
		}


	    /// <summary>
	    /// Returns the form to add mode. It resets the three combos to the sentinel text, sets
	    /// clickedId to 0, enables OK, and disables Edit and Remove.
	    /// </summary>
	    private void btnClear_Click(object sender, System.EventArgs e)
		{
            try
            {
                cmbCompany.Text = "-Select One-";
                cmbCard.Text = "-Select One-";
                cmbCalculation.Text = "-Select One-"; //yyy, 020220
                clickedId = 0;

                // yyy, 020220
                btnOk.Enabled = true;
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;

                // Reloads g2 with clickedId 0, so the rates of the previously chosen policy are no
                // longer shown.
                chkSubService_CheckedChanged(sender, e);  // yyy, 160122
            }
            catch (Exception) { }
		}

        /// <summary>
        /// Key filter for g2 and its editing control. It lets through only digits and Backspace
        /// (char 8) and swallows every other key, including '.'.
        /// </summary>
        private void g2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 8)  // 8 is Backspace
                    e.Handled = true;
                if (columnNdx == 1)  // Slno
                    e.Handled = true;
            }
            catch (Exception) {}
        }

        /// <summary>
        /// Attaches the same digit filter to the text box the grid shows while a cell is being
        /// edited.
        /// </summary>
        private void g2_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)  // yyy, 120710
        {
            e.Control.KeyPress += new System.Windows.Forms.KeyPressEventHandler(g2_KeyPress);
        }

		private bool checkAmtRate(DataGridViewRow currRow, int currCol)
		{
            bool status = false;
			if(currCol == 1)
				if ((currRow.Cells[currCol].Value != null && currRow.Cells[currCol+1].Value != null) && 
                    (currRow.Cells[currCol].Value.ToString() != "" && currRow.Cells[currCol+1].Value.ToString() != "")) //yyy,170320 added && (...ToString() != ""))
                    status = true;
			return status;
		}


        private bool checkGridEmpty()
        {
            DataGridViewRow currRow;
            int notEmpty = 0, ii;
            bool adviceFollowUp = false;

            try
            {
                for (ii = 0; ii < g2.RowCount - 1; ii++)
                {
                    currRow = g2.Rows[ii];
                    if (currRow.Cells[rt].Value != null || currRow.Cells[am].Value != null) // yyy, 150205
                    {
                        if (currRow.Cells[rt].Value != null && currRow.Cells[rt].Value.ToString() != "") // yyy, 150205
                        { if (float.Parse(currRow.Cells[rt].Value.ToString()) > 0) notEmpty++; }  // count for OK condition
                        else if (currRow.Cells[am].Value != null && currRow.Cells[am].Value.ToString() != "" && float.Parse(currRow.Cells[am].Value.ToString()) > 0)
                            notEmpty++;  // yyy, 150205
                    }
                }
            }
            catch (Exception) {}

            if (notEmpty <= 0 || adviceFollowUp) return false;  // should have a minimum of one service or adviceFollowUp
            return true;
        }

        //yyy, 041020
        private void btnSearch_Click(object sender, EventArgs e)
        {
        }

        //yyy, 110422 to avoid duplicates when same policy replaced earlier one-dup with same GENERATED policy no
        private string overLappingStay(short companyId, char forAdd) // yyy, 270422
        {
            SqlDataReader rr = null;
            string overLapping = "N";
            short cardId = 0; // 110422
            short pmId = 0;

            try
            {
                cardId = short.Parse(DbModule.getSingleFieldT("cards", "cardId", "fCard='" + cmbCard.Text.Replace("'", "''") + "'")); // 110422
                short calcId = short.Parse(DbModule.getSingleFieldT("calculations", "calcId", "calculation='" + cmbCalculation.Text.Replace("'", "''") + "'"));

                cmdR.CommandText = "is_overLappingCoveragePeriod_for_company_card";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPmId", SqlDbType.VarChar).Value = pmId;
                cmdR.Parameters.Add("@pCompanyId", SqlDbType.Int).Value = companyId;
                cmdR.Parameters.Add("@pCardId", SqlDbType.Int).Value = cardId; //yyy 110422
                cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
                cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.ToLongDateString();
                cmdR.Parameters.Add("@pAdd", SqlDbType.Char, 1).Value = forAdd; //110422
                rr = cmdR.ExecuteReader();
                if (rr.Read() && rr["overLapping"].ToString() == "Y") // yyy 110422  //from-to validity [product month, days]
                    overLapping = "Y";
                rr.Close();
            }
            catch (Exception) {} finally { if (rr != null) rr.Close(); }

            return overLapping;
        }

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
            // Validation..
            if (cmbCompany.Text == "" || cmbCard.Text=="")
            {
                return;
            }

            if (!checkGridEmpty()) // either Rate ot Amount can be given in a row if [%] is not set. if set either 0-100.
            {
                return;
            }

            try
            {
                short companyId = short.Parse(DbModule.getSingleFieldT("sponserCompanies", "companyId", "companyName='" + cmbCompany.Text.Replace("'", "''") + "'"));
                short cardId = short.Parse(DbModule.getSingleFieldT("cards", "cardId", "fCard='" + cmbCard.Text.Replace("'", "''") + "'")); // 110422
                short calcId = short.Parse(DbModule.getSingleFieldT("calculations", "calcId", "calculation='" + cmbCalculation.Text.Replace("'", "''") + "'"));

                showitems();
            }
            catch (Exception) {}

            showitems();
        }

		/// <summary>
		/// Deletes the policy in clickedId. It needs a chosen policy and two Yes answers, first to
		/// "Delete Policy Details?" and then to "Are you sure?".
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
            string delStatus = "Y";  // 190319
            string errMsg = "";

            // yyy 210920 // yyy, 190319 Placed here as it was earlier idenified as one and no more ID exists..
            if (clickedId > 0 && MessageBox.Show("Delete Policy Details?", cmbCompany.Text + "/" + cmbCard.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes &&
                MessageBox.Show("Are you sure?", cmbCompany.Text + "/" + cmbCard.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // yyy 250920 may be in use though deleted there, now validation prior to deletion..
                    delStatus = DbModule.check4Deletion("policyMaster", clickedId.ToString());
                    if (delStatus == "Y")
                    {
                        // The delete runs on cmdW and passes only the master id to
                        // delete_PolicyRates.
                        cmdW.CommandText = "delete_PolicyRates";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pPmId", SqlDbType.SmallInt).Value = clickedId;
                        cmdW.ExecuteNonQuery();

                        MessageBox.Show("OK, Removed..");
                        showitems();
                        // After a delete, clears the selection so clickedId no longer names the
                        // removed policy.
                        btnClear_Click(sender, e);  // 250920
                    }
                    else
                    {
                        errMsg = "One/more " + delStatus + " Entries exist[s], Cannot be REMOVED....";
                        MessageBox.Show(errMsg, cmbCompany.Text + "/" + cmbCard.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception) {}
            }
		}

        /// <summary>
        /// Keeps To after From for both pickers. When To is on or before From, To becomes From plus
        /// one day.
        /// </summary>
        private void dtpFromDate_ValueChanged(object sender, EventArgs e)
        {
            if (formLoaded && checkDateValidity)
            {
                try
                {
                    int r;
                    // CompareTo returns a negative value, 0 or a positive value. For example, From
                    // 10-03-2024 and To 10-03-2024 give 0, so To moves to 11-03-2024. To
                    // 12-03-2024 gives a positive value and nothing changes.
                    r = dtpToDate.Value.CompareTo(dtpFromDate.Value);
                    if (r < 1)  // to be >= from
                    {
                        // Turned off around the assignment, because setting dtpToDate.Value raises
                        // this same handler again.
                        checkDateValidity = false;
                        dtpToDate.Value = dtpFromDate.Value.AddDays(1);
                        checkDateValidity = true;
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Reloads g2 for clickedId. It runs on a change to chkServiceOnly, on a click of
        /// chkNonZeroOnly, and when called from load, clear and g1_CellClick. Checked Services Only
        /// lists parent services only, and unchecked also lists their sub services.
        /// </summary>
        private void chkSubService_CheckedChanged(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            try
            {
                // SHOW JUST PARENT SERVICES [CHECKED] OR both PARENT & SUB SERVICES [UNCHECKED]
                if (chkServiceOnly.Checked)
                    cmdR.CommandText = "select_services_insuranceServices";  // service only
                else cmdR.CommandText = "select_subServices_insuranceServices";  // services & sub services

                cmdR.Parameters.Clear();
                // The procedure receives the chosen policy id and the non-zero option as "Y" or
                // "N".
                cmdR.Parameters.Add("@pPmId", SqlDbType.SmallInt).Value = clickedId;
                cmdR.Parameters.Add("@pNonZeroUp", SqlDbType.Char).Value = (chkNonZeroOnly.Checked ? "Y" : "N");
                da.SelectCommand = cmdR;
                da.Fill(ds);
                // Binding replaces g2's columns, so every style, width and visibility setting
                // below is applied again after each reload.
                g2.DataSource = ds.Tables[0];

                g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g2.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;  // rate
                g2.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g2.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn c in g2.Columns)
                    c.SortMode = DataGridViewColumnSortMode.Programmatic;
                g2.BackgroundColor = this.BackColor; ;
                g2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
                g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Column 1 holds the service id that btnAdd_Click saves, so it stays in the grid
                // but is hidden.
                g2.Columns[1].Visible = false;  // SrviceId is Invisible
                g2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // Renumbers column 0 from 1 and skips the placeholder row.
                for (int j = 0; j < g2.RowCount - 1; j++) g2.Rows[j].Cells[0].Value = (j + 1).ToString();
                g2.RowHeadersWidth = 31;
                g2.Columns[0].Width = 36;
                g2.Columns[2].Width = 315;
                g2.Columns[3].Width = 89;  // rate
                g2.Columns[4].Width = 80;   // is rate
            }
            catch (Exception) { }

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the clicked g1 policy into the header fields, stores its PmID in clickedId, shows
        /// its rates in g2, and switches to edit mode.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)      // ignore blank & column header
                {
                    cmbCompany.Text = g1.CurrentRow.Cells[2].Value.ToString();
                    cmbCard.Text = g1.CurrentRow.Cells[3].Value.ToString();
                    cmbCalculation.Text = g1.CurrentRow.Cells[4].Value.ToString();
                    
                    // yyy, 020220  "service only checkbox"
                    if(g1.CurrentRow.Cells[5].Value.ToString()=="Y")
                        chkServiceOnly.Checked = true;
                    else chkServiceOnly.Checked = false;
                    
                    // Column 1 is the hidden PmID. Setting chkServiceOnly above may already have
                    // reloaded g2, but that reload used the previous clickedId.
                    clickedId = int.Parse(g1.CurrentRow.Cells[1].Value.ToString());
                    // This second reload uses the new clickedId, so g2 shows this policy's rates.
                    chkSubService_CheckedChanged(sender, e);
                }

                // Setting From first can move To through the date handler. To is then overwritten
                // with the stored value, which is checked again against From.
                dtpFromDate.Text = g1.CurrentRow.Cells[6].Value.ToString();
                dtpToDate.Text = g1.CurrentRow.Cells[7].Value.ToString();


                // yyy, 020220
                btnOk.Enabled = false;
                // In edit mode, OK is disabled, so a save goes through Edit with the chosen
                // clickedId.
                btnEdit.Enabled = true;
                btnRemove.Enabled = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies typed text into g2's current row: the service box into column 2 and the rate box
        /// into column 3. When no row is current, the exception is ignored.
        /// </summary>
        private void txtService_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtService)
                    g2.CurrentRow.Cells[2].Value = txtService.Text;
                else if (sender == txtRate)
                    g2.CurrentRow.Cells[3].Value = txtRate.Text;
                else if (sender == chkIsRate)
                    g2.CurrentRow.Cells[4].Value = chkIsRate.Text;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Clears a zero rate on entry so typing does not add to "0.00". Text that cannot be parsed
        /// is left as it is.
        /// </summary>
        private void txtRate_Enter(object sender, EventArgs e)
        {
            try
            {
                if (float.Parse(txtRate.Text) == 0)
                    txtRate.Text = "";
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Lets through digits, Backspace and one decimal point. For example, with "12." already
        /// typed, a second '.' is swallowed.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")  // 8 is Backspace)
                    e.Handled = true;
                else if (txtRate.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    e.Handled = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// On leaving the rate box, empty text becomes 0 formatted, and other text is parsed and
        /// shown with two decimals. For example, "5" becomes "5.00". The result is then written
        /// into column 3 of g2's current row.
        /// </summary>
        private void txtRate_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtRate)
                {
                    if (txtRate.Text.Equals(""))
                        txtRate.Text = string.Format(fmtStr, 0);
                    else txtRate.Text = string.Format(fmtStr, float.Parse(txtRate.Text));

                    // This cell is what btnAdd_Click later parses to decide whether the row is
                    // saved.
                    g2.CurrentRow.Cells[3].Value = txtRate.Text;
                }
            }
            catch (Exception) { }
        }

        private void chkIsRate_Click(object sender, EventArgs e)
        {
            try
            {
                if(chkIsRate.Checked)
                    g2.CurrentRow.Cells[4].Value = "Y";
                else g2.CurrentRow.Cells[4].Value = "N";
            }
            catch (Exception) { }
        }

        // yyy, 250920
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Fixed help text that describes adding, changing and removing policy rates and the
            // order in which related screens are used. It is shown in a message box titled with
            // the form's caption.
            string ss = "1. How To Add Insurance Rate for a Card/Policy?\n\n" +
                        "  (i) Select Insurance Company,Card Name, Period of Policy\n" +
                        "  (ii) Type Rate/Amount in Currency under Rate Columnagainst one or more services\n" + 
                        "  (iii) Finally Click OK.\n\n" +
                        "2. How To Change an Existing Insurance Rate?\n\n" +
                        "  (i) Select S# of the Insurance Company\n" +
                        "  (ii) Make Changes\n" +
                        "  (iii) Then Click Edit.\n" +
                        
                        "\n3. How To Remove a Insurance Rate for a Card/Policy?\n" +
                        "  (i) Follow 2(i)\n" +
                        "  (ii) Then click Remove To Delete the Corresponding Insurance Rate.\n\n" +

                        "If Sub Service is Selected (when Tick Removed)\n" +

                        "Sub Services under Services are also displayed in the following order.\n\n" +
                        "1. Service Name.\n" +
                        "2. Checkup [Radiology,Endoscopy etc].\n" +
                        "3. LabTest Group Name.\n" +
                        "4. Lab Test Name\n" +
                        "5. Surgery Name.\n\n" +

                        " [ie., To see Surgery Names Scroll Down to bottom of the List]\n\n" +
                        "How to Set Rates?  (i). Set Non-zero rate for the Parent Service [ex., Laboratary].  (ii).  Then Set Non-zero rates\n" +
                        "for Sub Services [ex., Blood Routine - Test Group, HAEMOGLOBIN - Test Name] under this Service Name.\n\n" +
                        "In Service Pages [ex., Laboraty page], Card/Policy Nos are shown, when Patient# is given, and Calculations are\n" +
                        "done based on the Sub Service selected, provided, Patient is linked to this Policy via [Patient Coverage] Page,\n" +
                        "and Laboraty is given Non-zero rate [for showing Card/Policy] & Selected Test Group/Name is given Non-zero rate\n" +
                        "[for Calculation] in Policy Rates.\n\n" +

                        "[Note: Sub Service Names may be repeated under different Service Names.  Ex., X-ray of Chest, CT Scan of Chest..]\n\n\n" +

                        "INSURANCE DATA ENTRY ORDER\n\n" +

                        "1. Insurance Companies - here New Companies Added.\n" +
                        "2.  Policy Rates - here Insurance/Coverage Rates of different Hospital Services are Added.\n" +
                        "3.  Patient Coverages - here Patient is Linked to one/more Policy Rates given in Step 2.\n" +
                        "4.  Data Entry Pages  - here different Hospital Service Rates are calculated automatically.\n" +
                        "5.  Utilisation Report - here Claim List is prepared for sending to Insurance Companies on behalf of the Patient.";


            MessageBox.Show(ss, this.Text + " - Help?");
        }


        /// <summary>
        /// Releases the designer components container when the form is disposed, then lets the base
        /// form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
                    components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. OK and Edit are both wired to btnAdd_Click. chkNonZeroOnly.Click and
        /// chkServiceOnly.CheckedChanged both reload g2. g2 starts with its column headers hidden,
        /// and txtSrl and txtService are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCard = new System.Windows.Forms.Button();
            this.btnCompany = new System.Windows.Forms.Button();
            this.chkServiceOnly = new System.Windows.Forms.CheckBox();
            this.cmbCalculation = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCard = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCompany = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.cmdPlus = new System.Windows.Forms.Button();
            this.txtSrl = new System.Windows.Forms.TextBox();
            this.lblSrl = new System.Windows.Forms.Label();
            this.txtService = new System.Windows.Forms.TextBox();
            this.lblService = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.chkIsRate = new System.Windows.Forms.CheckBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.chkNonZeroOnly = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnHelp);
            this.groupBox1.Controls.Add(this.btnEdit);
            this.groupBox1.Controls.Add(this.btnRemove);
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnOk);
            this.groupBox1.Location = new System.Drawing.Point(155, 567);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(570, 49);
            this.groupBox1.TabIndex = 83;
            this.groupBox1.TabStop = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(386, 14);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 26);
            this.btnHelp.TabIndex = 166;
            this.btnHelp.Text = "&Help?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(98, 14);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 28);
            this.btnEdit.TabIndex = 165;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(193, 14);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 28);
            this.btnRemove.TabIndex = 164;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(290, 14);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 28);
            this.btnClear.TabIndex = 83;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(476, 14);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 28);
            this.btnClose.TabIndex = 77;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(2, 14);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 28);
            this.btnOk.TabIndex = 78;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // g2
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.g2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g2.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.g2.DefaultCellStyle = dataGridViewCellStyle2;
            this.g2.Location = new System.Drawing.Point(155, 344);
            this.g2.Name = "g2";
            this.g2.RowHeadersWidth = 26;
            this.g2.Size = new System.Drawing.Size(570, 222);
            this.g2.TabIndex = 82;
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellClick);
            this.g2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.g2_EditingControlShowing);
            this.g2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellEnter);
            this.g2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.g2_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.btnCard);
            this.groupBox2.Controls.Add(this.btnCompany);
            this.groupBox2.Controls.Add(this.chkServiceOnly);
            this.groupBox2.Controls.Add(this.cmbCalculation);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.dtpToDate);
            this.groupBox2.Controls.Add(this.dtpFromDate);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbCard);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cmbCompany);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(155, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(570, 88);
            this.groupBox2.TabIndex = 85;
            this.groupBox2.TabStop = false;
            // 
            // btnCard
            // 
            this.btnCard.Location = new System.Drawing.Point(550, 15);
            this.btnCard.Name = "btnCard";
            this.btnCard.Size = new System.Drawing.Size(18, 23);
            this.btnCard.TabIndex = 224;
            this.btnCard.UseVisualStyleBackColor = true;
            // 
            // btnCompany
            // 
            this.btnCompany.Location = new System.Drawing.Point(273, 15);
            this.btnCompany.Name = "btnCompany";
            this.btnCompany.Size = new System.Drawing.Size(18, 23);
            this.btnCompany.TabIndex = 223;
            this.btnCompany.UseVisualStyleBackColor = true;
            // 
            // chkServiceOnly
            // 
            this.chkServiceOnly.AutoSize = true;
            this.chkServiceOnly.Checked = true;
            this.chkServiceOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkServiceOnly.Location = new System.Drawing.Point(200, 61);
            this.chkServiceOnly.Name = "chkServiceOnly";
            this.chkServiceOnly.Size = new System.Drawing.Size(91, 17);
            this.chkServiceOnly.TabIndex = 222;
            this.chkServiceOnly.Text = "Services Only";
            this.chkServiceOnly.UseVisualStyleBackColor = true;
            this.chkServiceOnly.CheckedChanged += new System.EventHandler(this.chkSubService_CheckedChanged);
            // 
            // cmbCalculation
            // 
            this.cmbCalculation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCalculation.FormattingEnabled = true;
            this.cmbCalculation.Location = new System.Drawing.Point(77, 60);
            this.cmbCalculation.Name = "cmbCalculation";
            this.cmbCalculation.Size = new System.Drawing.Size(100, 21);
            this.cmbCalculation.TabIndex = 216;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(340, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 16);
            this.label8.TabIndex = 215;
            this.label8.Text = "From";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(461, 64);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(25, 16);
            this.label13.TabIndex = 214;
            this.label13.Text = "To";
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(495, 62);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(73, 20);
            this.dtpToDate.TabIndex = 213;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(380, 61);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(73, 20);
            this.dtpFromDate.TabIndex = 212;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(294, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "* Card Name";
            // 
            // cmbCard
            // 
            this.cmbCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCard.FormattingEnabled = true;
            this.cmbCard.Location = new System.Drawing.Point(380, 16);
            this.cmbCard.Name = "cmbCard";
            this.cmbCard.Size = new System.Drawing.Size(171, 21);
            this.cmbCard.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "* Company";
            // 
            // cmbCompany
            // 
            this.cmbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompany.FormattingEnabled = true;
            this.cmbCompany.Location = new System.Drawing.Point(77, 16);
            this.cmbCompany.Name = "cmbCompany";
            this.cmbCompany.Size = new System.Drawing.Size(196, 21);
            this.cmbCompany.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 15);
            this.label3.TabIndex = 217;
            this.label3.Text = "*Calculation";
            // 
            // g1
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.g1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.g1.DefaultCellStyle = dataGridViewCellStyle4;
            this.g1.Location = new System.Drawing.Point(155, 118);
            this.g1.Name = "g1";
            this.g1.RowHeadersWidth = 26;
            this.g1.Size = new System.Drawing.Size(570, 173);
            this.g1.TabIndex = 86;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // cmdPlus
            // 
            this.cmdPlus.ForeColor = System.Drawing.Color.Red;
            this.cmdPlus.Location = new System.Drawing.Point(154, 321);
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.Size = new System.Drawing.Size(33, 23);
            this.cmdPlus.TabIndex = 87;
            this.cmdPlus.Text = "+";
            this.cmdPlus.UseVisualStyleBackColor = true;
            // 
            // txtSrl
            // 
            this.txtSrl.Location = new System.Drawing.Point(186, 323);
            this.txtSrl.Name = "txtSrl";
            this.txtSrl.ReadOnly = true;
            this.txtSrl.Size = new System.Drawing.Size(36, 20);
            this.txtSrl.TabIndex = 88;
            this.txtSrl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSrl
            // 
            this.lblSrl.AutoSize = true;
            this.lblSrl.BackColor = System.Drawing.Color.Transparent;
            this.lblSrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSrl.Location = new System.Drawing.Point(193, 305);
            this.lblSrl.Name = "lblSrl";
            this.lblSrl.Size = new System.Drawing.Size(27, 17);
            this.lblSrl.TabIndex = 89;
            this.lblSrl.Text = "S#";
            // 
            // txtService
            // 
            this.txtService.Location = new System.Drawing.Point(222, 323);
            this.txtService.Name = "txtService";
            this.txtService.ReadOnly = true;
            this.txtService.Size = new System.Drawing.Size(315, 20);
            this.txtService.TabIndex = 90;
            this.txtService.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtService.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtService_KeyUp);
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.BackColor = System.Drawing.Color.Transparent;
            this.lblService.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblService.Location = new System.Drawing.Point(344, 305);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(62, 17);
            this.lblService.TabIndex = 91;
            this.lblService.Text = "Service";
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmt.Location = new System.Drawing.Point(561, 305);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(42, 17);
            this.lblAmt.TabIndex = 93;
            this.lblAmt.Text = "Rate";
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(537, 323);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(89, 20);
            this.txtRate.TabIndex = 95;
            this.txtRate.Text = "0.00";
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRate.Leave += new System.EventHandler(this.txtRate_Leave);
            this.txtRate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtService_KeyUp);
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate_KeyPress);
            this.txtRate.Enter += new System.EventHandler(this.txtRate_Enter);
            // 
            // chkIsRate
            // 
            this.chkIsRate.AutoSize = true;
            this.chkIsRate.BackColor = System.Drawing.Color.Transparent;
            this.chkIsRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsRate.Location = new System.Drawing.Point(628, 322);
            this.chkIsRate.Name = "chkIsRate";
            this.chkIsRate.Size = new System.Drawing.Size(107, 21);
            this.chkIsRate.TabIndex = 96;
            this.chkIsRate.Text = "Rate in [%]";
            this.chkIsRate.UseVisualStyleBackColor = false;
            this.chkIsRate.Click += new System.EventHandler(this.chkIsRate_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblMessage.Location = new System.Drawing.Point(592, 97);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(128, 15);
            this.lblMessage.TabIndex = 164;
            this.lblMessage.Text = "* Compulsory Entry";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkNonZeroOnly
            // 
            this.chkNonZeroOnly.AutoSize = true;
            this.chkNonZeroOnly.BackColor = System.Drawing.Color.Transparent;
            this.chkNonZeroOnly.Location = new System.Drawing.Point(155, 97);
            this.chkNonZeroOnly.Name = "chkNonZeroOnly";
            this.chkNonZeroOnly.Size = new System.Drawing.Size(201, 17);
            this.chkNonZeroOnly.TabIndex = 223;
            this.chkNonZeroOnly.Text = "Show Non-Zero[0.00] Rates in Top..";
            this.chkNonZeroOnly.UseVisualStyleBackColor = false;
            this.chkNonZeroOnly.Click += new System.EventHandler(this.chkSubService_CheckedChanged);
            // 
            // InsPolicyRates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(811, 662);
            this.Controls.Add(this.chkNonZeroOnly);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.chkIsRate);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.lblAmt);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.txtService);
            this.Controls.Add(this.lblSrl);
            this.Controls.Add(this.txtSrl);
            this.Controls.Add(this.cmdPlus);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.g2);
            this.Name = "InsPolicyRates";
            this.Text = "Policy Rates";
            this.Load += new System.EventHandler(this.PolicyRates_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
