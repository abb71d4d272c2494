/*
 * Sets up a Windows Forms billing screen. Its constructor and CreateParams turn on buffered,
 * composited painting, and its Load handler prepares the grids, date pickers, lists and print
 * buttons before the user works. Load styles grids g1, g12, g2, g3 and g32, and sizes g2's columns
 * from the widths of the entry controls above it. It then reads settings from registryTable and
 * fills the bank, payment-mode and label texts through three SqlCommand fields that share
 * DbModule.con. Settings land in fields and control Tags, so the registry loop must finish before
 * the grand-total font and the print check boxes are set. Load ends by picking the background
 * image and removing tab pages according to the stored hospital value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Management;
using System.Drawing.Printing;
namespace Welsaren
{
	public partial class BillPreperation:System.Windows.Forms.Form
	{
		/// <summary>
		/// Two groups of named integer positions: sl through rk run from 0 to 12, and the group
		/// from sl2 to drh starts again at 0. Values therefore repeat across the groups, and each
		/// name has to be read within its own group.
		/// </summary>
		private const int sl = 0;
		private const  int dt = 1;
		private const int pr = 2;
		private  const int am = 3;
		private const  int dc = 4;
		private  const int ia = 5;
		private  const int nt = 6;
		private const  int sd = 7;
		private const  int si = 8;

		private const int tp = 9;
		private const int md = 10;
		private const int ct = 11;
		private const int rk = 12;

		/// <summary>
		/// Nine values, 0 to 8, the same count as the columns Load gives g2 and g32.
		/// </summary>
		private const int sl2 = 0;
		private const int dd2 = 1;
		private const int ps2 = 2;
		private const int at2 = 3;
		private const int dt2 = 4;
		private const int cat2 = 5;
		private const int tph = 6;
		private const int bc2 = 7;
		private const int drh = 8;
        /// <summary>
        /// Number format picked by the paisaHas2DigitsOnly setting: "{0:0.00}" when it is 1 and
        /// "{0:0.000}" for any other value. It stays empty if that row is not in registryTable.
        /// </summary>
        String fmtStr = "";
        bool discharge = false;
        string oldPatientNo = "";
        /// <summary>
        /// Holds the trimmed receipt number that Load puts into txtEntryNo.
        /// </summary>
        string oldEntryNo = "";
        float oldPaid = 0.0f;
        string senderObj = "", entryNo = "";
		/// <summary>
		/// cmdR and cmdW are stored-procedure commands and cmdT is a text command, all on the
		/// shared DbModule.con. cmdR's parameter list is reused, so it is cleared before a
		/// procedure that needs different parameters.
		/// </summary>
		SqlCommand cmdR,cmdW;
        SqlCommand cmdT;
        private DateTime systemDate;
        /// <summary>
        /// Set from the form's Tag: 2 for Admission, 3 for Discharge, 1 for Allotment and 0 for any
        /// other Tag.
        /// </summary>
        private int pageType;
        private int pageNumber;
        private int codeWidth;
        /// <summary>
        /// True only when the askB4SavingHr setting is 1. It is false when the value is anything
        /// else or the row is absent.
        /// </summary>
        private bool askB4SavingHr;
        private bool printWithSave;
        private DataGridViewRow gdr;
        private int clickedId;
        /// <summary>
        /// Progress bar borrowed from the main form's status strip, item 3. Load moves it to 25 and
        /// then 100 out of 200 while the settings are read.
        /// </summary>
        private ToolStripProgressBar mainPgbar;
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        private PrintDocument winPrintBill;
        private PrintPreviewDialog printPreviewDialog1;
        private PrintDocument printReport;
        private ToolTip toolTip2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage3;
        private TableLayoutPanel tabMain;
        private GroupBox groupBox6;
        private TableLayoutPanel tableLayoutPanel2;
        private DataGridView g12;
        private CheckBox chkSummary;
        private Button btnSearchEntriesFrom;
        private CheckBox chkAuto;
        private Button btnSearchRecieptNo;
        private Label lblStatus;
        private Label label7;
        private DateTimePicker dtpFromDate;
        private NumericUpDown nudTime;
        private TextBox txtEntryNo;
        private Label lblEntryNo;
        private Label label1;
        private DateTimePicker dtpDate;
        private Label label13;
        private TextBox txtPatientNo;
        private Button btnSearchPatientNo;
        private Label lblPatientNo;
        private GroupBox grpRoomDetails;
        private Label lblRent;
        private Label label22;
        private TextBox txtTo;
        private Label label26;
        private TextBox txtRoomDetails;
        private TextBox txtFrom;
        private Label label25;
        private Button btnSendSMS;
        private Label lblBalance;
        private TextBox txtBankCharges2;
        private Label lblXchange;
        private ComboBox cmbBank;
        private Label lblBuisnessBank;
        private Label lblBalanceTotal;
        private TextBox txtCaption;
        private TextBox txtPayment;
        private Label lblCurrentPayment;
        private Label label23;
        private TextBox txtDiscount;
        private TextBox txtCreditTotal;
        private TextBox txtDemandTotal;
        private Label lblTotalPayable;
        private Label lblTotalPaid;
        private Label lblBalanceTotal0;
        private Label label19;
        private TextBox txtRemarks;
        private Label label9;
        private ComboBox cmbPaymentMode;
        private DataGridView g1;
        private Label lblDoctor;
        private Label lblRegDate0;
        private Label lblAddress;
        private Label label18;
        private Label lblDischargeDate;
        private Label label16;
        private Label lblCategory;
        private Label label14;
        private Label lblGuardian;
        private Label label12;
        private Label lblGender;
        private Label label10;
        private Label lblDob;
        private Label label8;
        private Label lblPatient;
        private Label lblPatient0;
        private GroupBox groupBox4;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel5;
        private GroupBox gpbNonCash;
        private TextBox txtPartyCharges;
        private CheckBox chkCashed;
        private Label label11;
        private Label label3;
        private Label label20;
        private Label label21;
        private Label label27;
        private Label label28;
        private Label label29;
        private TextBox txtTotal;
        private TextBox txtOwnCharges;
        private TextBox txtAmount;
        private DateTimePicker dtpChequeDate;
        private TextBox txtTransactionNo;
        private ComboBox cmbBranch;
        private GroupBox groupBox3;
        private Button btnWinPrintReport;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel7;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnRemove;
        private Button btnPrinterSettings;
        private Button btnHelp;
        private Button btnClose;
        private Panel panel2;
        private CheckBox chkPrint;
        private CheckBox chkPrintCharges;
        private CheckBox chkPrintRemittances;
        private Panel panel3;
        private Button btnDosPrintBill;
        private Button btnWinPrintBill;
        private Panel panel4;
        private Button btnPritPdfReport;
        private TableLayoutPanel tableLayoutPanel11;
        private TextBox txtItemGroup3;
        private Label label2;
        private Label label4;
        private TextBox txtContents;
        private TextBox textBox1;
        private Label label5;
        private Label label6;
        private Button button2;
        private Label label15;
        private TextBox txtSl3;
        private TextBox txtChemicals;
        private TableLayoutPanel tableLayoutPanel12;
        private Button btnOk;
        private Button btnExit;
        private TableLayoutPanel tableLayoutPanel8;
        private TextBox txtParticulars;
        private Label lblAmount;
        private Label lblParticulars;
        private TextBox txtAmount1;
        private TextBox txtInsurance;
        private Label lblDate;
        private DataGridView g2;
        private Label lblInsurance;
        private Label lblSlno;
        private TextBox txtSlno;
        private TableLayoutPanel tableLayoutPanel9;
        private Button btnAdd1;
        private Button btnClose1;
        private Button btnHelp1;
        private Button btnRemove1;
        private Label lblBalance1;
        private TextBox txtBalance;
        private DateTimePicker dtpDate1;
        private Label lblDiscount;
        private TextBox txtDiscount1;
        private Button button3;
        private Button btnEdit1;
        private TableLayoutPanel tableLayoutPanel6;
        private Panel panel1;
        private GroupBox groupBox7;
        private TableLayoutPanel tableLayoutPanel13;
        private Label lblPatientNo1;
        private TextBox txtPatientNo1;
        private Button btnSearchPatientNo1;
        private GroupBox groupBox5;
        private TableLayoutPanel tableLayoutPanel10;
        private Label label17;
        private Label label24;
        private Label lblPatientName;
        private Label lblHelp2;
        private TabPage tabPage2;
        private TableLayoutPanel tabMain3;
        private TableLayoutPanel tableLayoutPanel14;
        private Label label30;
        private Label label31;
        private NumericUpDown nudTime3;
        private Label label32;
        private DateTimePicker dtpDate3;
        private Button btnEntryNo3;
        private TextBox txtGuestNo3;
        private Button btnSearch3;
        private Label label34;
        private TextBox txtEntryNo3;
        private DateTimePicker dtpEntriesFrom3;
        private Label label35;
        private CheckBox chkAuto3;
        private Label lblGuestDetails3;
        private Label lblCheckedIn3;
        private DataGridView g3;
        private DataGridView g32;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label33;
        private Label label36;
        private Label label38;
        private ComboBox cmbMode3;
        private Label label40;
        private Label lblGrandTotal3;
        private Label label42;
        private Label lblPayment3;
        private Label label44;
        private TextBox txtDiscount3;
        private TextBox txtPayment3;
        private Label lblBalance3;
        private TextBox txtRemarks3;
        private TextBox txtHeading3;
        private TableLayoutPanel tableLayoutPanel15;
        private Label label37;
        private TableLayoutPanel tabBottom3;
        private Button btnAdd3;
        private Button btnEdit3;
        private Button btnRemove3;
        private Button button6;
        private Button button7;
        private Button button8;
        private CheckBox chkPrint3;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private TabPage tabPage4;
        private Label txtDemandTotal3;
        private Label txtCreditTotal3;
        private Label lblStatus3;
        private GroupBox groupBox8;
        private TableLayoutPanel tableLayoutPanel17;
        private CheckBox chkCashDeptWinPrintReport;
        private CheckBox chkPrint4;
        private CheckBox chkWinPrintBill4;
        private Button btnDosPrintBill3;
        private Button btnWinPrintBill3;
        private TableLayoutPanel tableLayoutPanel16;
        private Button btnOk4;
        private Button button9;
        private PrintDocument winPrintBill3;

        /// <summary>
        /// Enables double buffering after InitializeComponent has built the controls. Together with
        /// the composited style from CreateParams, this reduces flicker when the many nested panels
        /// repaint.
        /// </summary>
        public BillPreperation()
		{	
			InitializeComponent( );
            this.DoubleBuffered = true;
		}

        /// <summary>
        /// Adds an extended window style on top of the base parameters, so Windows paints the form
        /// and all its child controls bottom to top in one off-screen pass. The OR keeps every
        /// style bit the base class already set.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

		/// <summary>
		/// Runs when the form first loads. The order of steps matters, because later steps read
		/// Tags and fields that the registry loop sets.
		/// </summary>
		private void BillPreperation_Load(object sender,System.EventArgs e)
		{
			// Looks up the open form named MainForm and its status strip. If any lookup or cast
			// fails, the exception is swallowed and mainPgbar keeps its current value.
			try
			{
				Form MainForm=(Form)System.Windows.Forms.Application.OpenForms["MainForm"];
				StatusStrip statusStrip=(StatusStrip)MainForm.Controls["statusStrip"];
				mainPgbar=(ToolStripProgressBar)statusStrip.Items[3];

			}
			catch(Exception)
			{
			}
			// The page's kind comes with its Tag, as RoomAllotmentSearch reads it.
			pageType = this.Tag.ToString() == "Admission" ? 2 : this.Tag.ToString() == "Discharge" ? 3 : this.Tag.ToString() == "Allotment" ? 1 : 0;
			// A maximum of 200 with values 25 and 100 gives rough progress steps: 25 now and 100
			// after the first settings query.
			mainPgbar.Maximum=200; 
			mainPgbar.Visible=true;
			mainPgbar.Value=25;

            // Each picker gets a custom format of two-digit day, two-digit month and four-digit
            // year separated by hyphens. Each is set by parsing the long-date text of
            // CModule.systemDate, so it opens on the program's working date rather than the
            // machine clock.
            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = "dd-MM-yyyy";
            dtpFromDate.Text = CModule.systemDate.ToLongDateString();
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.CustomFormat = "dd-MM-yyyy";
            dtpDate.Text = CModule.systemDate.ToLongDateString();
            dtpEntriesFrom3.Format = DateTimePickerFormat.Custom;
            dtpEntriesFrom3.CustomFormat = "dd-MM-yyyy";
            dtpEntriesFrom3.Text = CModule.systemDate.ToLongDateString();
            dtpChequeDate.Format = DateTimePickerFormat.Custom;
            dtpChequeDate.CustomFormat = "dd-MM-yyyy";
            dtpChequeDate.Text = CModule.systemDate.ToLongDateString();

            // Scale factor, in percent, for grid column widths. An offset of -10 gives 90, so a
            // 200-pixel text box yields a 180-pixel column. The setting must exist and parse as a
            // float, and this line sits outside any try, so a failure here leaves Load.
            float columResolution=100.0f + float.Parse(ConfigurationManager.AppSettings["columResolutionOffset"]);

            // g1 gets alternating Bisque and Beige rows, orange selection and no cell borders. It
            // is read-only with full-row selection, and its columns are generated from whatever
            // data source is bound.
            g1.ColumnHeadersDefaultCellStyle.Font=new Font("Microsoft Sans Serif",8,FontStyle.Bold,GraphicsUnit.Point,((byte)(0)));

            g1.BackgroundColor=this.BackColor;
			g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
			g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
			g1.CellBorderStyle=DataGridViewCellBorderStyle.None;
			g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
			g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			g1.ReadOnly=true;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			g1.AutoGenerateColumns=true;

            // g12 holds a single row under fixed-height, right-aligned bold headers.
            g12.RowCount = 1;
			g12.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			g12.ColumnHeadersHeight = 22;
			g12.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
            g12.ColumnHeadersDefaultCellStyle.Font=new Font("Microsoft Sans Serif",9,FontStyle.Bold,GraphicsUnit.Point,((byte)(0)));

            // EditProgrammatically stops clicks or typing from opening cell editors, and
            // Programmatic sort mode stops header clicks from sorting, so rows change only from
            // code. The loop covers only the columns present at this point; any columns that
            // ColumnCount adds below are created afterwards and keep the default sort mode.
            g2.EditMode = DataGridViewEditMode.EditProgrammatically;
			foreach(DataGridViewColumn column in g2.Columns  )
			{
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
			}

            g2.ColumnHeadersDefaultCellStyle.Font=new Font("Microsoft Sans Serif",8,FontStyle.Bold,GraphicsUnit.Point,((byte)(0)));

            g2.BackgroundColor = this.BackColor;
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
          
            g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // One hundred blank rows and nine columns. Columns 6 and 8 are hidden and get no
            // width, so only indexes 0 to 5 and 7 are laid out.
            g2.RowCount = 100;
            g2.ColumnCount = 9;

            g2.Columns[6].Visible = false;
            g2.Columns[8].Visible = false;

           {
                // Width2 is the scaled width of the entry panel, and the row header takes the
                // share given by the panel's first column style, read as a percent. Example: an
                // 800-pixel panel, factor 100 and a first column of 5 give a 40-pixel row header.
                float Width2 = tableLayoutPanel8.Width * columResolution / 100.0f;

                g2.RowHeadersWidth = (int)Convert.ToInt16(Width2 * tableLayoutPanel8.ColumnStyles[0].Width / 100.0f);
                // Each visible column copies the scaled width of the input control that feeds it,
                // so the grid lines up under the entry row: column 1 follows dtpDate1 and column 2
                // follows txtParticulars. Convert.ToInt16 rounds to the nearest whole number and
                // throws above 32767.
                g2.Columns[0].Width = (int)Convert.ToInt16(txtSlno.Width * columResolution / 100.0f);
                g2.Columns[2].Width = (int)Convert.ToInt16(txtParticulars.Width * columResolution / 100.0f);
                g2.Columns[1].Width = (int)Convert.ToInt16(dtpDate1.Width * columResolution / 100.0f);
                g2.Columns[3].Width = (int)Convert.ToInt16(txtAmount1.Width * columResolution / 100.0f);
                g2.Columns[4].Width = (int)Convert.ToInt16(txtDiscount1.Width * columResolution / 100.0f);
                g2.Columns[5].Width = (int)Convert.ToInt16(txtInsurance.Width * columResolution / 100.0f);
               g2.Columns[7].Width = (int)Convert.ToInt16(txtBalance.Width * columResolution / 100.0f);

                // Only the particulars column is left-aligned; the serial, date and amount columns
                // are centered.
                g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g2.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // g3 follows the same code-only editing and sorting rule as g2, with single cell
                // borders and bold centered headers.
                g3.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn column in g3.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
                }

                g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g3.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;

                // g32 is a one-row, nine-column grid with 30-pixel fixed headers in a larger bold
                // font.
                g32.RowCount = 1;
                g32.ColumnCount = 9;
                g32.ColumnHeadersHeight = 30;
                g32.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                g32.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
                g32.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            }

            // reader is declared outside the try so that finally can close whatever reader is open
            // when an exception stops the loads. prId stays "0" when no hospital row is found.
            SqlDataReader reader = null;
            string prId = "0";
			try
			{
                cmdR = new SqlCommand();
                cmdR.Connection = DbModule.con;
                cmdR.CommandType = CommandType.StoredProcedure;

                cmdW = new SqlCommand();
                cmdW.Connection = DbModule.con;
                cmdW.CommandType = CommandType.StoredProcedure;

                cmdT = new SqlCommand();
                cmdT.Connection = DbModule.con;

                // Reads name/value pairs: column 0 is the entry name and column 1 its value. Only
                // the names tested in the loop below change anything on the form.
                string ss = "select * from registryTable where fentry in('PatientNoCaption','PatientCaption',"
                    + "'paisaHas2DigitsOnly','defaultPatientNo','refreshPatientListLabMints','paymentCaption','roomDeptPrintContinously','roomDeptWinPrintBill',"
                    + "'grandTotalFont','mainIncAccId','askB4SavingHr','billingPrinter','hospital')";
                cmdT.CommandText = ss;
                reader = cmdT.ExecuteReader();

				mainPgbar.Value=100;

				// Each row is matched to one setting, and if a name appears twice the later row
				// wins. Several values are parked in control Tags for other code: chkPrint.Tag,
				// txtPayment.Tag and btnWinPrintBill.Tag.
				while (reader.Read())
				{
                    if (reader[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        fmtStr = reader[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                    }
                    else if (reader[0].ToString().Equals("roomDeptPrintContinously"))
                    {
                        chkPrint.Checked = reader[1].ToString() == "1";
                    }
                    else if (reader[0].ToString().Equals("roomDeptWinPrintBill"))
                    {
                        chkPrint.Tag = reader[1].ToString();                        
                    }
                    else if (reader[0].ToString().Equals("grandTotalFont"))
                    {
                        lblGrandTotal3.Tag = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("mainIncAccId"))
                    {
                       txtPayment.Tag = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("paymentCaption"))
                    {
                        txtCaption.Text = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("askB4SavingHr"))
                    {
                        askB4SavingHr = reader[1].ToString() == "1";
                    }
                    else if (reader[0].ToString().Equals("billingPrinter"))
                    {
                        btnWinPrintBill.Tag = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("hospital"))
                    {
                        prId = reader[1].ToString();
                    }
                }
                // A connection can have only one open reader unless multiple active result sets
                // are enabled, so every reader here is closed before the next command runs.
                reader.Close();

                // Each bank account comes back as the text "id:name" tagged 'bk'. Sorting is done
                // on that text, so ids order as strings, with 12 before 3.
                ss = "select 'bk' 'ftype',convert(varchar,accId)+':'+ account 'fentry' FROM accounts WHERE "
                    + "subHeadId in  (select headId from heads where head in('CASH AT BANK','BANK WITH OVERDRAFT') AND headType='U') ORDER BY ftype,fentry";
                
                cmdT.CommandText=ss;

                reader = cmdT.ExecuteReader();
                String[] rm = null;
                while (reader.Read())
                {
                    if (reader[1] != DBNull.Value)
                    {
                        switch (reader["ftype"].ToString())
                        {
                            case "bk":
                                // Splits on ':', so "12:MAIN ACCOUNT" gives DataItem(12, "MAIN
                                // ACCOUNT"). Only the part between the first and second colon
                                // becomes the name. Rows with a null entry are skipped.
                                rm = reader[1].ToString().Split(new char[] { ':' });
                                cmbMode3.Items.Add(new DataItem(int.Parse(rm[0]), rm[1]));
                                break;
                        }
                    }
                }
                reader.Close();

                // CASH is added after the banks, with id 1, and chosen as the default.
                cmbMode3.Items.Add(new DataItem(1, "CASH"));
                cmbMode3.Text = "CASH";

                // Builds the font from the family name stored in the grandTotalFont Tag, so the
                // registry loop must run first. If that row is absent the Tag is null and the label
                // keeps its designer font.
                if (lblGrandTotal3.Tag != null)
                    lblGrandTotal3.Font = new Font(lblGrandTotal3.Tag.ToString(), 16, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                // Copies the roomDeptPrintContinously setting into the print boxes of the other
                // two tabs. This depends on the loop above having already set chkPrint.
                chkPrint3.Checked = chkPrint.Checked;
                chkPrint4.Checked = chkPrint.Checked;

                // This flag comes from the application config file, not from registryTable; the
                // registry value of the same name only lands in chkPrint.Tag. A missing key makes
                // Equals throw, which ends the whole try.
                string s = ConfigurationManager.AppSettings["roomDeptWinPrintBill"];
                if (s.Equals("1"))
                {
                    btnWinPrintBill.Visible = true;
                    btnDosPrintBill.Visible = false;

                    btnDosPrintBill3.Visible = false;
                    // Moves the Windows print button into column 6, row 0 of tabBottom3, the cell
                    // the DOS button leaves, and docks it to fill that cell.
                    tabBottom3.Controls.Remove(btnDosPrintBill3);
                    tabBottom3.Controls.Add(btnWinPrintBill3, 6, 0);
                    btnWinPrintBill3.Dock = DockStyle.Fill;

                    chkWinPrintBill4.Checked = true;
                    btnWinPrintBill3.Visible = true;                   
                }
				else
				{
                    // Otherwise only the first tab's buttons change, and tab 3's buttons keep
                    // their designer visibility.
                    btnWinPrintBill.Visible = false;
                    btnDosPrintBill.Visible = true;
                    
                }
               
                // Chooses between on-screen report printing and the PDF report button, again from
                // the config file.
                s = ConfigurationManager.AppSettings["cashDeptWinPrintReport"];
				if(s.Equals("1"))
				{
					btnWinPrintReport.Visible=true;
					btnPritPdfReport.Visible=false;
				}
				else
				{
					btnWinPrintReport.Visible=false;
					btnPritPdfReport.Visible=true;
				}
              

				// Parameters are cleared because cmdR is shared. get_bank_accounts then runs with
				// the same empty list.
				cmdR.CommandText="get_paymentmodes";
				cmdR.Parameters.Clear();
				reader=cmdR.ExecuteReader();
				while(reader.Read())
				{
					cmbPaymentMode.Items.Add(reader["paymentMode"].ToString());
				}
				reader.Close();

				cmbPaymentMode.Text="CASH";

				cmdR.CommandText="get_bank_accounts";
				reader=cmdR.ExecuteReader();
				while(reader.Read())
				{
					cmbBank.Items.Add(reader["account"].ToString());
				}
				reader.Close();
				// The placeholder goes last and is selected, so no bank is chosen until the user
				// picks one.
				cmbBank.Items.Add("-Select One-");
				cmbBank.Text="-Select One-";

				// One 40-character varchar parameter is reused for each label key, and
				// ExecuteScalar returns the first column of the first row. A null result makes
				// ToString throw, which skips the rest of the try.
				cmdR.CommandText="select_entryValue";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pFEntry",SqlDbType.VarChar,40);
                
				cmdR.Parameters[0].Value="labelTotalPayable";
                lblTotalPayable.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value="labelTotalPaid";

                lblTotalPaid.Text = cmdR.ExecuteScalar().ToString();

				cmdR.Parameters[0].Value="labelCurrentPayment";
                lblCurrentPayment.Text = "* " + cmdR.ExecuteScalar().ToString();

				cmdR.Parameters[0].Value="labelChargesRemittanceReport";
				// Because this runs later, it replaces any text the paymentCaption setting put in
				// txtCaption.
				txtCaption.Text=cmdR.ExecuteScalar().ToString();

                // Next receipt number for the login location. It is shown on both receipt tabs and
                // kept, trimmed, in oldEntryNo.
                txtEntryNo.Text = DbModule.getEntryNo("receiptNo", DbModule.loginLocationId);
                txtEntryNo3.Text = txtEntryNo.Text;
                oldEntryNo = txtEntryNo.Text.Trim();
                lblBalanceTotal0.Text = "Balance " + DbModule.gCurrency;

			}
			catch(Exception )
			{
			}
			finally
			{
				// Runs after success or failure. After an exception the reader may still be open,
				// and closing a reader that is already closed has no effect.
				if (reader != null)
					reader.Close();
			}

            lblStatus.Text = "";
            // The hour comes from the machine clock (DateTime.Now), while the dates come from
            // CModule.systemDate. Setting dtpDate again after the try keeps it on the working date
            // even if the loads failed.
            nudTime.Value = decimal.Parse(System.DateTime.Now.Hour.ToString());
            dtpDate.Text = CModule.systemDate.ToLongDateString();
            dtpFromDate.Text = dtpDate.Text;

			// txtPayment shares txtDiscount's KeyPress handler, and txtRemarks shares
			// txtTransactionNo's handler. The handlers are attached here, once each time the form
			// loads.
			txtPayment.KeyPress+=new KeyPressEventHandler(txtDiscount_KeyPress);
			txtRemarks.KeyPress+=new KeyPressEventHandler(txtTransactionNo_KeyPress);
			// Letters typed into the patient number appear in upper case, and g1 accepts edits
			// only from code.
			txtPatientNo.CharacterCasing=CharacterCasing.Upper;
			g1.EditMode=DataGridViewEditMode.EditProgrammatically;
			txtPatientNo.KeyPress+=new KeyPressEventHandler(txtPatientNo_KeyPress);

			String tip = "Single Ref No covers all Bills between Admission & Discharge/Final Bill." +
				"\nOnly single Ref No is allowed to open at a time, close it on Final Bill.\nFor opening a closed Ref, Type in Patient No & corresponding Final Bill No - press Search"
				+ "\nThen type in the Ref No, and remove Tick mark from Close, finally press Edit";

			// The room details group starts hidden.
			grpRoomDetails.Visible=false;
			try
			{
                // DbModule.rensalin picks which background image is loaded from the Images folder
                // under the startup path.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
                // The same image object backs the form, the first tab page and its main layout
                // panel, and both search buttons load the same icon file.
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabMain.BackgroundImage = this.BackgroundImage;

				btnSearchRecieptNo.Image=Image.FromFile(Application.StartupPath + "\\Images\\search1.JPG");
                btnSearchEntriesFrom.Image = Image.FromFile(Application.StartupPath + "\\Images\\search1.JPG");

                // A hospital value of 1 keeps the first and third tabs and drops tabPage2. Any
                // other value, including the default "0", keeps tabPage2 and drops the other two.
                // These removals follow the image loads in the same try, so a missing image file
                // leaves every tab in place.
                if (prId.Equals("1"))
                {
                    tabControl1.TabPages.Remove(tabPage2);
                }
                else
                {
                    tabControl1.TabPages.Remove(tabPage1);                   
                    tabControl1.TabPages.Remove(tabPage3);
                }
			}
			catch(Exception )
			{
			}

		}

		

    }
}
