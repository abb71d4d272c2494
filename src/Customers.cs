/*
 * Declares the state of a Windows Forms window, Customers, and sets it up to paint with less
 * flicker. Most of the body is integer names: two const groups with fixed values and several
 * instance-field groups with starting values. Alongside them sit SqlCommand fields, flags and
 * counters, and one field per control. The constructor calls InitializeComponent before anything
 * else and then turns on double buffering. The CreateParams override adds the composited extended
 * style, so the window and its child controls are drawn through an off-screen buffer.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class Customers:Form
    {
        //Sales-Invoice
        private const int am4 = 16;
        /// <summary>
        /// Together with am4 above, this group gives each value from 16 down to 0 exactly once, so
        /// its 17 names are all distinct. A new name needs 17 or a renumbering, and reusing a value
        /// makes two names stand for the same number. Because these are const, their values are
        /// compiled into every use site and can serve as switch case labels.
        /// </summary>
        private const int ach4 = 15;
        private const int mb4 = 14;
        private const int sv4 = 13;
        private const int ac4 = 12;
        private const int rt4 = 11;
        private const int sq4 = 10;
        private const int fz4 = 9;
        private const int bt4 = 8;
        private const int dn4 = 7;
        private const int st4 = 6;
        private const int sd4 = 5;
        private const int fd4 = 4;
        private const int bn4 = 3;
        private const int cu4 = 2;
        private const int bih4 = 1; 
        private const int sl4 = 0;

        /// <summary>
        /// Unlike the const names around it, this is per-instance state that any method can change;
        /// like every unassigned int field it starts at 0.
        /// </summary>
        private int sl;
        
        //Appointment
        private const int rk2 = 17;
        private const int ac2 = 16;
        private const int mb2 = 15;
        private const int sb2 = 14;
        private const int nd2 = 13;
        private const int fq2 = 12;
        private const int st2 = 11;
        private const int am2 = 10;
        private const int rt2 = 9;
        private const int sq2 = 8;
        private const int bt2 = 7;
        private const int ad2 = 6;
        private const int dp2 = 5;
        private const int bn2 = 4;
        private const int dt2 = 3;
        private const int cu2 = 2;
        private const int bdh2 = 1;
        private const int sl2 = 0;

        /// <summary>
        /// Starts at 0, the default for an unassigned int field, and keeps its value for the life
        /// of this form instance.
        /// </summary>
        private int sl3;

        /// <summary>
        /// A new Customers instance starts with this flag false, the default for bool fields, until
        /// code sets it.
        /// </summary>
        private bool formLoaded;

        #region SqlCommand
        /// <summary>
        /// None of the three commands is created here, so each is null until assigned, and a call
        /// through one before that throws NullReferenceException. SqlCommand implements
        /// IDisposable.
        /// </summary>
        SqlCommand cmdR;
        SqlCommand cmdW;
        SqlCommand cmdT;
        #endregion

        /// <summary>
        /// Declared outside the control list and not initialized here, so it is null until some
        /// code assigns a progress bar to it.
        /// </summary>
        private ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Starts false; the int fields below all start at 0.
        /// </summary>
        private bool askB4SavingIm;
        /// <summary>
        /// A DataGridView row index of 0 is a real first row, so the starting value 0 here cannot
        /// be told apart from a click on that row.
        /// </summary>
        private int clickedRow;
        private int clickedId;
        private int sl5;
        private int sl02;
        private int sl6;
        private int sl7;
        private int sl9;

        /// <summary>
        /// Holds an IContainer reference; it stays null unless something assigns a container to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TextBox txtCustomer;
        private Label lblCustomer;
        private Label lblAddress;
        private TextBox txtAddress;
        private Label lblPlace;
        private Label lblState;
        private Label lblPhone;
        private TextBox txtPhone;
        private Label lblInterState;
        private Label lblCurrency;
        private Label lblEmail;
        private TextBox txtEmail;
        private Label lblCreditLimit;
        private TextBox txtCreditLimit;
        private Label lblContactName;
        private TextBox txtContactName;
        private Label lblRemarks;
        private TextBox txtRemarks;
        /// <summary>
        /// g1 through g9, plus g02 and g62, are the form's eleven DataGridView fields; each grid's
        /// suffix matches the suffix of a group of controls declared nearby.
        /// </summary>
        private DataGridView g1;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnRemove;
        private Button btnClear;
        private Button btnExit;
        private ComboBox cmbState;
        private ComboBox cmbPlace;
        private TextBox txtCustNo;
        private Label lblPartyNo;
        private CheckBox chkAuto;
        private ComboBox cmbCountry;
        private Label lblCountry;
        private Label lblCentralStNo;
        private TextBox txtCentralStNo;
        private Label lblLocalStNo;
        private TextBox txtLocalStNo;
        private Label lblMobile;
        private TextBox txtMobile;
        private ComboBox cmbRoute;
        private ComboBox cmbCity;
        private Label lblCity;
        private Button btnMasters;
        private Button btnHelp;
        private ToolTip toolTip1;
        private Label lblHelp;
        private Label lblMessage;
        private Button btnNewEntry2F;
        /// <summary>
        /// Ten TabPage fields are declared, and not in numeric order (tabPage1, 3, 5, 6, 4, 2, 7,
        /// 8, 9, 10). Field order has no effect on the order of tabs, which comes from the
        /// TabControl's TabPages collection.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TableLayoutPanel tabMain;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tabTop;
        private TableLayoutPanel tabRemarks;
        private RadioButton optSupplier;
        private RadioButton optCustomer;
        private RadioButton optBoth;
        private Button button1;
        private TabPage tabPage3;
        private TableLayoutPanel tabMain2;
        private TableLayoutPanel tableLayoutPanel5;
        private Button btnClear2;
        private Button button3;
        private Button btnAdd2;
        private Button btnEdit2;
        private Button button7;
        private Button btnRemove2;
        private Button button9;
        private Button button10;
        private DataGridView g2;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label2;
        private Label label3;
        private TableLayoutPanel tabTop2;
        private TextBox txtMobile2;
        private Label label5;
        private Label lblSvcType;
        private Label label7;
        private ComboBox cmbSvcType2;
        private ComboBox cmbLetter2;
        private Label label10;
        private Label label11;
        private TextBox txtAmount2;
        private Label label16;
        private TextBox txtAddress2;
        private TextBox txtSqFeet2;
        private ComboBox cmbType2;
        private Label lblBuildingType;
        private Label label22;
        private TextBox txtRemarks2;
        private ComboBox cmbCustomer2;
        private Label label8;
        private Label label9;
        private TextBox txtName2;
        private Label lblFrequency2;
        private ComboBox cmbFrequency2;
        private DateTimePicker dtpServiceDate2;
        private Label label13;
        private TextBox txtAmc2;
        private Label label14;
        private DateTimePicker dtpDate2;
        private TabPage tabPage5;
        private TableLayoutPanel tabMain4;
        private DataGridView g4;
        private TableLayoutPanel tableLayoutPanel8;
        private Label lblCareOf;
        private Label lblSaleTo;
        private Label label15;
        private Label label17;
        private Label label19;
        private ComboBox cmbStatus42;
        private ComboBox cmbStatus4;
        private DateTimePicker dtpToDate4;
        private Label lblEmployee;
        private ComboBox cmbType4;
        private Label lblSaleTo2;
        private DateTimePicker dtpFromDate4;
        private TableLayoutPanel tableLayoutPanel9;
        private Button btnExporttoExcel4;
        private Button btnClose;
        private Button btnPdfMain4;
        private Panel panel1;
        private Button btnSearch4;
        private Button btnSearchReturn;
        private TextBox txtHeading;
        private Label label20;
        private ComboBox cmbSvcType4;
        private ComboBox cmbFrequency4;
        private TabPage tabPage6;
        private TableLayoutPanel tableLayoutPanel7;
        private TextBox textBox1;
        private Label label23;
        private Label label24;
        private TableLayoutPanel tabMain5;
        private TableLayoutPanel tableLayoutPanel10;
        private Button btnClear5;
        private Button button6;
        private Button btnEvent5;
        private Button btnAdd5;
        private Button button15;
        private DataGridView g5;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label25;
        private Label label26;
        private TableLayoutPanel tableLayoutPanel12;
        private TextBox txtMobile5;
        private Label label27;
        private Label label28;
        private ComboBox cmbSvcType5;
        private TextBox txtAmount5;
        private Label label29;
        private Label label34;
        private TextBox txtDescription5;
        private Label label37;
        private TextBox txtRemarks5;
        private DateTimePicker dtpServiceDate5;
        private Label label39;
        private Label label40;
        private DateTimePicker dtpDate5;
        private Label label31;
        private ComboBox cmbStatus5;
        private Label label32;
        private TableLayoutPanel tabSms;
        private ComboBox cmbSms5;
        private ComboBox cmbEvent5;
        private LinkLabel lnkShowSMS5;
        private Label label33;
        private Label label35;
        private Label label36;
        private DateTimePicker dtpEventDate5;
        private Button btnSendSms5;
        private Label lblSmsText5;
        private ComboBox cmbEvent52;
        private DateTimePicker dtpEventDate52;
        private Label label41;
        private DateTimePicker dtpFromDate2;
        private Label label18;
        private Label label4;
        private TextBox txtRate2;
        private Label lblCustomer4;
        private Label label38;
        private Label lblBuilding4;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        private Label lblAmc4;
        private Label lblNextSvcDate5;
        private Label lblFrequency5;
        private Label lblBldCategory5;
        private Label lblSqFeet5;
        private Label lblStatus5;
        private TabPage tabPage4;
        private TableLayoutPanel tabMain3;
        private DataGridView g3;
        private TableLayoutPanel tabTop3;
        private Label label6;
        private Label label21;
        private Label label48;
        private Label label49;
        private ComboBox cmbStatus32;
        private ComboBox cmbStatus3;
        private DateTimePicker dtpToDate3;
        private Label lblType3;
        private ComboBox cmbType3;
        private Label lblFrequency3;
        private DateTimePicker dtpFromDate3;
        private ComboBox cmbFrequency3;
        private TableLayoutPanel tabBottom3;
        private Button button2;
        private Button button4;
        private Button button8;
        private Button btnSearch3;
        private Button btnSendSms3;
        private TextBox textBox2;
        private Label label52;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cmbSms3;
        private Label lblSms3;
        private ComboBox cmbEvent3;
        private Label label53;
        private Label label54;
        private DateTimePicker dtpEventDate3;
        private ComboBox cmbEvent32;
        private Button btnSendTestSms3;
        private Label lblSmsText3;
        private DateTimePicker dtpEventDate32;
        private Label label56;
        private LinkLabel lnkShowSMS3;
        private Label label57;
        private Label label58;
        private DateTimePicker dtpSmsDate3;
        private Label label55;
        private Label label80;
        private Label label59;
        private TextBox txtTime3;
        private Button btnY;
        private Button button14;
        private Button button11;
        private Button btnClear3;
        private TextBox txtTime5;
        private Label label60;
        private Label label42;
        private Label label43;
        private Label label61;
        private ComboBox cmbFeedback5;
        private Label label62;
        private ComboBox cmbEmpNo5;
        private Label lblEmployee5;
        private TextBox txtEntryNo5;
        private Label label63;
        private CheckBox chkAuto5;
        private Button btnRemove5;
        private Button btnEdit5;
        private ComboBox cmbRateType;
        private Label lblRateType;
        private TabPage tabPage2;
        private TableLayoutPanel tabMain02;
        private TableLayoutPanel tableLayoutPanel15;
        private Button button5;
        private Button button13;
        private Button btnOK02;
        private Button btnEdit02;
        private Button btnVehModel;
        private Button btnRemove02;
        private Button button20;
        private DataGridView g02;
        private Label lblCustDetails02;
        private Label lblCompulsory02;
        private TableLayoutPanel tabTop02;
        private ComboBox cmbInsCo02;
        private Label lblEmpNo02;
        private Label label68;
        private Label label70;
        private Label label71;
        private TextBox txtRcNo02;
        private ComboBox cmbModel02;
        private Label label72;
        private Label label73;
        private Label lblOutDate;
        private DateTimePicker dtpNextSvcDate02;
        private Button btnSearchPh02;
        private Button btnSearchRc02;
        private Label label79;
        private TextBox txtPhone02;
        private TextBox txtInsNo02;
        private Label label66;
        private Label label81;
        private DateTimePicker dtpInsExpDate02;
        private Label label75;
        private TextBox txtKms02;
        private Label label82;
        private ComboBox cmbService02;
        private TextBox txtEntryNo02;
        private Button btnSearchEntryNo02;
        private CheckBox chkAuto02;
        private ComboBox cmbEmpNo02;
        private DateTimePicker dtpInDate02;
        private Label label83;
        private Label label84;
        private TextBox txtInTime02;
        private Label label85;
        private DateTimePicker dtpReqdDate02;
        private Label label86;
        private Label lblEmpNo03;
        private TextBox txtReqdTime02;
        private ComboBox cmbEmpNo03;
        private Label label69;
        private ComboBox cmbStatus02;
        private DateTimePicker dtpOutDate02;
        private TextBox txtOutTime02;
        private Label lblEmpNo04;
        private ComboBox cmbEmpNo04;
        private TextBox txtRemarks02;
        private Label label65;
        private Label label74;
        private TextBox txtEngineNo02;
        private Label label76;
        private TextBox txtChasisNo02;
        private LinkLabel linkLabel1;
        private TextBox txtCustNo02;
        private Button btnSearchCustNo02;
        private Label label1;
        private Button btnEvent3;
        private TextBox txtMobile3;
        private Label label50;
        private TabPage tabPage7;
        private Button btnSendSms32;
        private Label label51;
        private TextBox txtDiscount;
        private Label lblLicNo;
        private TextBox txtLicNo;
        private CheckBox chkRegularCustomer;
        private Label label12;
        private TextBox txtLetter3;
        private TableLayoutPanel tabMain6;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label30;
        private ComboBox cmbRoute6;
        private Button button12;
        private Label label64;
        private TextBox txtBalance6;
        private Button btnPrint6;
        private TextBox txtCaption6;
        private Button btnSearch6;
        private DataGridView g6;
        private TabPage tabPage8;
        private TableLayoutPanel tabMain7;
        private TableLayoutPanel tableLayoutPanel14;
        private ComboBox cmbRoute7;
        private Button button16;
        private Label label67;
        private Label label77;
        private TextBox txtBalance7;
        private Button btnPrint7;
        private TextBox txtCaption7;
        private Button btnSearch7;
        private DataGridView g7;
        private Label label78;
        private DateTimePicker dtpFromDate7;
        private TableLayoutPanel tableLayoutPanel13;
        private TextBox txtRows7;
        private Label label87;
        private TabPage tabPage9;
        private TableLayoutPanel tabMain8;
        private TableLayoutPanel tableLayoutPanel17;
        private Button button17;
        private Button btnOK8;
        private Button btnRemove8;
        private Button button25;
        private DataGridView g8;
        private TableLayoutPanel tableLayoutPanel18;
        private Label label89;
        private TableLayoutPanel tableLayoutPanel19;
        private Label label93;
        private Label label94;
        private TextBox txtCustomer8;
        private TextBox txtAddress8;
        private Label label90;
        private Label label91;
        private Label label88;
        private TextBox txtCustomer82;
        private TextBox txtAddress82;
        private TextBox txtLetter;
        private TabPage tabPage10;
        private TableLayoutPanel tabMain9;
        private TableLayoutPanel tableLayoutPanel20;
        private ComboBox cmbRoute9;
        private Button button18;
        private Label label92;
        private Label label95;
        private TextBox txtBalance9;
        private Button btnPrint9;
        private TextBox txtCaption9;
        private Button btnSearch9;
        private DataGridView g9;
        private Button btnExcel6;
        private DataGridView g62;
        private Button btnExcel;
        private ComboBox cmbCurrency;
        private ComboBox cmbInterState;
        private Label lblBankAcNo;
        private TextBox txtBankAcNo;
        private Label lblBankName;
        private TextBox txtBankName;
        private Label lblIfsc;
        private TextBox txtIfsc;
        private Button btnExcel9;
        private Label label96;
        private TextBox txtStateCode;
        private Label label97;
        private TextBox txtWebsite;

        /// <summary>
        /// These names are ordinary instance fields, not const, so code can reassign them at
        /// runtime, and they cannot be used as switch case labels. Their starting values run from 1
        /// through 32, one per name, whereas the const groups above start at 0.
        /// </summary>
        private int ai = 1;
        private int cn = 2;
        private int cu = 3;
        private int pl = 4;
        private int st = 5;
        private int ph = 6;
        private int mo = 7;
        private int em = 8;
        private int fx = 9;
        private int wb = 10;
        private int ad = 11;
        private int ot = 12;
        private int ac = 13;
        private int cx = 14;
        private int lx = 15;
        private int dt = 16;
        private int cy = 17;
        private int csb = 18;
        private int co = 19;
        private int dg = 20;
        private int rm = 21;
        private int rt = 22;
        private int dc = 23;
        private int lc = 24;
        private int ru = 25;
        private int cL = 26;
        private int cr = 27;
        private int ish = 28;
        private int ba = 29;
        private int bn = 30;
        private int fc = 31;
        private int sc = 32;

        /// <summary>
        /// Starting values 1 through 15 go to bih3 through smh3, one per name.
        /// </summary>
        private int bih3 = 1;
        private int cu3 = 2;
        private int bn3 = 3;
        private int fd3 = 4;
        private int mb3 = 5;
        private int snd3 = 6;
        private int sd3 = 7;
        private int st3 = 8;
        private int bt3 = 9;
        private int fz3 = 10;
        private int sq3 = 11;
        private int rt3 = 12;
        private int ac3 = 13;
        private int sv3 = 14;
        private int smh3 = 15;
        /// <summary>
        /// From rc3 on, this group's values start over: rc3 equals cu3 at 2, sn3 equals bn3 at 3,
        /// dd3 equals fd3 at 4, psd3 equals st3 at 8, ms3 equals bt3 at 9, and ddh3 equals fz3 at
        /// 10. A number from this set cannot be mapped back to a single name in the group.
        /// </summary>
        private int rc3 = 2;
        private int sn3 = 3;
        private int dd3 = 4;
        private int psd3 = 8;
        private int ms3 = 9;
        private int ddh3 = 10;

        /// <summary>
        /// Thirteen names with starting values 1 through 13, one per name, from srh5 to dth5.
        /// </summary>
        private int srh5 = 1;
        private int en5 = 2;
        private int sv5 = 3;
        private int st5 = 4;
        private int fb5 = 5;
        private int em5 = 6;
        private int ee5 = 7;
        private int nd5 = 8;
        private int am5 = 9;
        private int dp5 = 10;
        private int rm5 = 11;
        private int enh5 = 12;
        private int dth5 = 13;

        /// <summary>
        /// Thirty-six names take starting values 1 through 36 in order. sl02, declared earlier, is
        /// a separate counter and not part of this group.
        /// </summary>
        private int srh02 = 1;
        private int jc02 = 2;
        private int rc02 = 3;
        private int cu02 = 4;
        private int cm02 = 5;
        private int st02 = 6;
        private int ph02 = 7;
        private int tp02 = 8;
        private int ad02 = 9;
        private int pl02 = 10;
        private int vh02 = 11;
        private int ach02 = 12;
        private int id02 = 13;
        private int it02 = 14;
        private int rd02 = 15;
        private int rt02 = 16;
        private int od02 = 17;
        private int ot02 = 18;
        private int cn02 = 19;
        private int ce02 = 20;
        private int wn02 = 21;
        private int we02 = 22;
        private int hn02 = 23;
        private int he02 = 24;
        private int eg02 = 25;
        private int cs02 = 26;
        private int md02 = 27;
        private int xd02 = 28;
        private int vn02 = 29;
        private int cy02 = 30;
        private int ex02 = 31;
        private int km02 = 32;
        private int rk02 = 33;
        private int cih02 = 34;
        private int wih02 = 35;
        private int hih02 = 36;

        /// <summary>
        /// A composite format string with two fixed decimals. For example, String.Format(fmtStr,
        /// 12.5) gives "12.50" and String.Format(fmtStr, 3.456) gives "3.46". The decimal separator
        /// follows the current culture.
        /// </summary>
        private string fmtStr = "{0:0.00}";
        /// <summary>
        /// Both start as non-null strings, so calling Length or Equals on them before any
        /// assignment does not throw.
        /// </summary>
        private string oldCustNo = "";
        private string originalTag = "";

        /// <summary>
        /// Five names with starting values 1 through 5.
        /// </summary>
        private int cu6 = 1;
        private int ad6 = 2;
        private int pp6 = 3;
        private int dt6 = 4;
        private int np6 = 5;

        /// <summary>
        /// Seven names with starting values 1 through 7, following the same pattern of starting at
        /// 1 as the groups above.
        /// </summary>
        private int cu7 = 1;
        private int ad7 = 2;
        private int td7 = 3;
        private int pt7 = 4;
        private int da7 = 5;
        private int ca7 = 6;
        private int ba7 = 7;

        /// <summary>
        /// Thirteen names with starting values 1 through 13, from cu9 through to9, one value per
        /// name.
        /// </summary>
        private int cu9 = 1;
        private int ad9 = 2;
        private int ba9 = 3;
        private int op9 = 4;
        private int u15 = 5;
        private int u30 = 6;
        private int u45 = 7;
        private int u60 = 8;
        private int u90 = 9;
        private int u120 = 10;
        private int u180 = 11;
        private int a180 = 12;
        private int to9 = 13;

        /// <summary>
        /// InitializeComponent runs first, so DoubleBuffered is set on a form whose controls
        /// already exist. DoubleBuffered on a Form buffers only the form's own surface, not its
        /// child controls. The composited style added in CreateParams is what extends buffering to
        /// the child windows.
        /// </summary>
        public Customers()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Windows Forms reads this property when it creates the window handle, so the extra style
        /// takes effect at handle creation. Changing the returned value later would have no effect
        /// until the handle is recreated.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from the base value keeps every style the Form already requests. The OR
                // then sets one extra bit without clearing any others, and with that style Windows
                // paints all descendants of the window bottom-to-top through a double buffer.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

    }
}
