/*
 * Holds the fields, constructor and window-creation settings of the Consultation Windows Forms
 * dialog, one part of a partial class whose other parts use this state. The fields include
 * autocomplete word lists, page and row counters, groups of integer index values, option flags
 * stored as text, SQL command holders and references to the form's tabs, grids, inputs and print
 * objects. The constructor first runs InitializeComponent and then turns on double buffering. The
 * CreateParams override adds an extended window style that Windows applies when the handle is
 * created. Together these two settings reduce flicker before the form is first shown.
 */
#region Using Directives

using System.Threading;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Management;

using Microsoft.Win32;

using iTextSharp.text;

using ExcelLibrary.SpreadSheet;

#endregion Using Directives

namespace Welsaren {
	public partial class Consultation : System.Windows.Forms.Form {
		/// <summary>
		/// Field initializers run before the constructor body, so these eight collections already
		/// exist, though empty, when InitializeComponent runs. Code that fills them later adds
		/// entries; nothing here limits their size or removes duplicates.
		/// </summary>
		private AutoCompleteStringCollection medicineEtc = new AutoCompleteStringCollection();
		private AutoCompleteStringCollection complaintList = new AutoCompleteStringCollection();
		private AutoCompleteStringCollection historyList = new AutoCompleteStringCollection();
		private AutoCompleteStringCollection findingList = new AutoCompleteStringCollection();
		private AutoCompleteStringCollection diagnosList = new AutoCompleteStringCollection();
		private AutoCompleteStringCollection nursingList = new AutoCompleteStringCollection();
		private AutoCompleteStringCollection admnInsList = new AutoCompleteStringCollection();
		private AutoCompleteStringCollection ccCaptionsList = new AutoCompleteStringCollection();

		/// <summary>
		/// previousPage and currentPage both start at 4, so before any navigation the form treats 4
		/// as both the last page and the present one. prevPage32 and currentPage32 further down get
		/// no initializer and start at 0.
		/// </summary>
		private int previousPage = 4;
		private int currentPage = 4;
		/// <summary>
		/// These three flags start true, unlike the bool fields further down, which get no
		/// initializer and so start false.
		/// </summary>
		private bool b4MainTabOpened = true;
		private string gPatientNo = "";
		private string fmtStr = "";

		/// <summary>
		/// rowCount and rowcount differ only in letter case. C# is case-sensitive, so they are two
		/// separate fields, starting at 4 and 3. Check which one a change is meant to touch.
		/// </summary>
		private int rowCount = 4;
		private int rowcount = 3;
		private bool mainPageSaved = true;
		private bool eyeFindingsActive = true;

		/// <summary>
		/// These seven constants run from 0 to 6 with no gaps. Because they are const, they can
		/// serve as switch case labels and are fixed at compile time. The non-const int groups
		/// below cannot be used as case labels.
		/// </summary>
		private const int sl3 = 0;
		private const int mn3 = 1;
		private const int cs3 = 2;
		private const int igh3 = 3;
		private const int ith3 = 4;
		private const int dy3 = 5;
		private const int rs3 = 6;

		/// <summary>
		/// These twenty-six constants run from 0 to 25 with no gaps or repeats. Changing one value
		/// shifts what every place using that name refers to.
		/// </summary>
		private const int ci = 0;
		private const int pn = 1;
		private const int tn = 2;
		private const int pt = 3;
		private const int db = 4;
		private const int cs = 5;
		private const int ep = 6;
		private const int cp = 7;
		private const int dg = 8;
		private const int tt = 9;
		private const int rk = 10;
		private const int cd = 11;
		private const int ti = 12;
		private const int sx = 13;
		private const int em = 14;
		private const int ps = 15;
		private const int ee = 16;
		private const int wt = 17;
		private const int rd = 18;
		private const int pih = 19;
		private const int ph = 20;
		private const int ty = 21;
		private const int rn = 22;
		private const int iph = 23;
		private const int fh = 24;
		private const int tp = 25;

		/// <summary>
		/// This group and the following int groups are ordinary instance fields, not const. Code
		/// can reassign them at runtime, so a value read later may differ from the one set here.
		/// </summary>
		private int dih2 = 1;
		private int dr2 = 2;
		private int dt2 = 3;
		private int rm2 = 4;
		private int dth2 = 5;
		private int cih2 = 6;

		/// <summary>
		/// printingMedia and patientNoCaption start as empty strings, not null, so string methods
		/// on them do not throw before they are assigned.
		/// </summary>
		private	string printingMedia = "";
		private string patientNoCaption = "";
		/// <summary>
		/// These options are stored as the text "0" rather than as bool or int. Comparisons must
		/// therefore be string comparisons, and the value "0" differs from an empty string or null.
		/// </summary>
		private string refreshPatientListOpMints = "0";
		private string complaints2Nursing = "0";

		/// <summary>
		/// The array has a fixed length of 100. Valid indexes are 0 to 99, and writing at index 100
		/// or above throws IndexOutOfRangeException. Every element starts as null until it is
		/// assigned.
		/// </summary>
		private string[] medicineId = new string[100];
		private string gCompalintEtc = "COMPLAINT LIST";
		private	string oldMedicine = "";

		/// <summary>
		/// Like the earlier text-valued options, these three flags start as the string "0".
		/// </summary>
		private string showNursingCare = "0";
		private string showServiceRequest = "0";
		private string showAdmnInstuction = "0";

		/// <summary>
		/// refNo is a string, so any arithmetic needs a parse first. Its starting text "0" parses
		/// to zero.
		/// </summary>
		private string refNo = "0";

		private string medcineColsInNursing = "0";

		private string doctors3 = "";
		private int dt = 1;
		private int tm = 2;

		/// <summary>
		/// Like the other non-const groups, eid, did, bp and mc start at 3 to 6 but can be changed
		/// at runtime.
		/// </summary>
		private	int eid = 3; 
		private	int did = 4; 
		private	int bp = 5; 
		private	int mc = 6; 

		private	int sl6 = 1; 
		private	int tm6 = 2; 
		private	int bp6 = 3; 
		private	int dg6 = 4; 
		private	int rm6 = 5; 

		/// <summary>
		/// nc7 through rk7 start at 1 to 13 in order. None of them is 0.
		/// </summary>
		private	int nc7 = 1; 
		private	int ft7 = 2; 
		private	int ftc7 = 3; 
		private	int tmp7 = 4; 
		private	int ps7 = 5; 
		private	int rsp7 = 6; 
		private	int bpL7 = 7; 
		private	int bpH7 = 8; 
		private	int sp1 = 9; 
		private	int sp2 = 10; 
		private	int ex7 = 11; 
		private	int ex17 = 12; 
		private	int rk7 = 13; 

		private	int nc8 = 1; 
		private	int ft8 = 2; 
		private	int ftc8 = 3; 
		private	int mc8 = 4; 
		private	int ds8 = 5; 
		private	int rt8 = 6; 
		private	int rk8 = 7; 

		private	int di31 = 1; 
		private	int tm31 = 2; 
		private	int dt31 = 3; 
		private	int dr31 = 4; 
		private	int wt31 = 5; 
		private	int ci31 = 6; 
		private	int rm31 = 7; 
		private	int cm31 = 8; 
		private	int dg31 = 9; 
		private	int pi31 = 10; 

		private int dsp = 1;
		private int dcy = 2;
		private int dax = 3;
		private int dva = 4;
		private int dsp2 = 5;
		private int dcy2 = 6;
		private int dax2 = 7;
		private int dva2 = 8;

		private int nsp = 9;
		private int ncy = 10;
		private int nax = 11;
		private int nva = 12;
		/// <summary>
		/// nsp2 to nva2 start with the same values, 9 to 12, as nsp to nva above. Because they are
		/// separate mutable fields, either set can change without affecting the other.
		/// </summary>
		private int nsp2 = 9;
		private int ncy2 = 10;
		private int nax2 = 11;
		private int nva2 = 12;

		private string showRegnInConsultation = "0";

		private bool btnNurPrintWinOk = true;
	
		/// <summary>
		/// With no initializer, these flags start false. consultListAscOrder is therefore false at
		/// first.
		/// </summary>
		private bool searchActive;
		private bool consultListAscOrder;
		private bool askB4SavingHp;

		/// <summary>
		/// These three SqlCommand fields start as null. Any member of the class that uses one must
		/// run after something assigns it; otherwise it gets a NullReferenceException.
		/// </summary>
		private SqlCommand cmdR;
		private SqlCommand cmdW;
		private SqlCommand cmdT;

		/// <summary>
		/// changes starts false and formLoaded starts false. Both are instance fields, so every
		/// Consultation window keeps its own values.
		/// </summary>
		private bool changes;

		private bool formLoaded;

		/// <summary>
		/// These int fields all start at 0, which is itself a valid index. A value of 0 cannot be
		/// told apart from "nothing picked yet" by value alone.
		/// </summary>
		private int clickedRow;
		private int clickedId;
		private int clickedId1;
		private int tockenId;

		private int prevPage32;
		private int currentPage32;

		/// <summary>
		/// The LinkLabel and Button fields below start as null. Nothing in this file creates them,
		/// so each must be assigned before it is used.
		/// </summary>
		private LinkLabel lnkDropBox;
		private LinkLabel lnkLab;
		private LinkLabel lnkRadiology;
		private LinkLabel lnkOtherTest;
		private LinkLabel lnkProc;
		private LinkLabel lnkPharma;
		private LinkLabel lnkPrev;
		private LinkLabel lnkOtherDept;
		private LinkLabel lnkSvcReq;

		private LinkLabel lnkLab2;
		private LinkLabel lnkRadiology2;
		private LinkLabel lnkOtherTest2;
		private LinkLabel lnkProc2;
		private LinkLabel lnkPharma2;
		private LinkLabel lnkOtherDept2;
		private LinkLabel lnkSvcReq2;

		private Button btnOp;
		private Button btnRef;
		private Button btnBoth;
		private Button btnIp;

		/// <summary>
		/// gdr holds a DataGridViewRow reference, null at first. It points at whatever row object
		/// was last stored, not at a copy.
		/// </summary>
		private DataGridViewRow gdr;

		/// <summary>
		/// These int fields are unassigned here and start at 0.
		/// </summary>
		private int g3R;
		private int g32R;
		private int g33R;
		private int g52R;
		private int g44R;

		private int sl2;

		private bool showAddressInDrPage;

		/// <summary>
		/// mainPgbar is a ToolStripProgressBar reference that starts as null.
		/// </summary>
		private ToolStripProgressBar mainPgbar;
		private int pid;
		private int g3width;
		private int nch;
		private int sl7, sl8;
		private int sl31;
		/// <summary>
		/// Like the group of twenty-six, these nine constants run from 0 to 8 in order and can be
		/// used as switch case labels.
		/// </summary>
		private const int sl9 =0;
		private const int dd9 =1;
		private const int ps9 =2;
		private const int at9 =3;
		private const int dt9 =4;
		private const int cat9 =5;
		private const int tph9 =6;
		private const int bc9 = 7;
		private const int drh9 =8; 
		private int cih;

		/// <summary>
		/// These two bool fields start false.
		/// </summary>
		private bool dobChanging;
		private bool ageChanging;
		/// <summary>
		/// The components container is the one InitializeComponent normally fills with non-control
		/// components such as tooltips and timers. It starts as null until something assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tab;
		private System.Windows.Forms.TabPage tabPage3;

		private System.Windows.Forms.ComboBox cmbTestName4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbTestGroup4;
		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.TextBox txtRequest4;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtRemarks4;
		private System.Windows.Forms.Button btnRequest4;
		private System.Windows.Forms.Button btnExtraRequest;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox txtRemarks46;
		private System.Windows.Forms.TextBox txtRequest46;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.ComboBox cmbSubService46;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.ComboBox cmbService46;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.DateTimePicker dtpDate45;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.ComboBox cmbDoctor45;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox txtRequest45;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Button btnSearch45;
		private System.Windows.Forms.CheckBox chkEmergency45;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TextBox txtRemarks44;
		private System.Windows.Forms.TextBox txtRequest44;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.ComboBox cmbSubService44;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.ComboBox cmbService44;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox txtRemarks43;
		private System.Windows.Forms.TextBox txtRequest43;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.ComboBox cmbSubService43;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.ComboBox cmbService43;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox txtRemarks42;
		private System.Windows.Forms.TextBox txtRequest42;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cmbSubService42;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.ComboBox cmbService42;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.GroupBox gb2;
		private System.Windows.Forms.GroupBox gb1;
		private System.Windows.Forms.CheckedListBox chkSingleTest;
		private System.Windows.Forms.CheckedListBox chkGroupTest;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.DateTimePicker dtpDate46;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkEmergency46;
		private System.Windows.Forms.Label lblHelp3;
		private System.Windows.Forms.CheckBox chkMyEntries2;
		private ToolTip toolTip2;
		private TabPage tabPage5;
		private Label label16;
		private TextBox txtDiagnos2;
		private Label label38;
		private TextBox txtComplaint2;
		private ToolTip toolTip3;
		private ToolTip toolTip4;
		private ToolTip toolTip5;
		private ToolTip toolTip6;
		private OpenFileDialog opnPhotoFile;
		private TabPage tabPage6;
		private PictureBox picPhoto6;
		private Button btnAddImage6;
		private TextBox txtDocumentFile6;
		private RadioButton optDocument6;
		private RadioButton optImage;
		private Button btnBrowse6;
		private OpenFileDialog opnPassportFile;
		private TextBox lblFeeMsg45;
		private Label label13;
		private CheckBox checkBox1;
		private CheckBox checkBox2;
		private DataGridView dataGridView1;
		private TextBox textBox3;
		private Label label14;
		private Label label18;
		private TextBox textBox4;
		private ComboBox comboBox3;
		private TextBox textBox5;
		private Label label39;
		private Button button5;
		private Label label40;
		private ComboBox comboBox4;
		private CheckBox chkRemoveDoc6;
		private DataGridView g6;
		private TextBox txtSl6;
		private Button btnClearImage6;
		private Label lblIpHelp6;
		private ComboBox cmbImageType6;
		private OpenFileDialog openFileDialog1;
		private Button btnHelp6;
		private Button button8;
		private PrintDocument winAdmnPrint;
		private PrintPreviewDialog printPreviewDialog;
		private PrintDocument winPrnPrint;
		private Label lblToDate;
		private DateTimePicker dtpFrom5;
		private DataGridView g31;
		private TabPage tabPage9;
		private DataGridView g62;
		private DataGridView g61;
		private ComboBox cmbDoctor5;
		private Label label42;
		private PictureBox picPhoto5;
		private TableLayoutPanel tabMain6;
		private TableLayoutPanel tableLayoutPanel6;
		private TableLayoutPanel tabMain52;
		private TableLayoutPanel tabMain5;
		private TableLayoutPanel tableLayoutPanel10;
		private TableLayoutPanel tabMain4;
		private TableLayoutPanel gpbLab4;
		private TableLayoutPanel gpb46;
		private TableLayoutPanel gpbRef45;
		private TableLayoutPanel gpbSvc44;
		private TableLayoutPanel gpbSvc42;
		private TableLayoutPanel gpbSvc43;
		private TableLayoutPanel tableLayoutPanel19;
		private TextBox textBox6;
		private TextBox textBox7;
		private Label label2;
		private TableLayoutPanel tableLayoutPanel20;
		private TableLayoutPanel tableLayoutPanel21;
		private TableLayoutPanel tableLayoutPanel22;
		private TableLayoutPanel tabSvcReqCpanel;
		private TableLayoutPanel tableLayoutPanel39;
		private GroupBox groupBox9;
		private TableLayoutPanel tableLayoutPanel42;
		private Button btnSearchPatientNo1;
		private Label lblPatientNo1;
		private Label lblPatientName;
		private TableLayoutPanel tableLayoutPanel48;
		private Button button10;
		private Label label69;
		private Label label70;
		private Label label71;
		private Label label72;
		private Label label73;
		private TextBox txtCvs2;
		private TextBox txtPs2;
		private TextBox txtCnf2;
		private TextBox txtPa2;
		private TextBox txtOthers2;
		private DateTimePicker dtpLabDate4;
		private Label label95;
		private DateTimePicker dtpSvcDate42;
		private Label label96;
		private DateTimePicker dtpSvcDate43;
		private Label label97;
		private DateTimePicker dtpSvcDate44;
		private Label label98;
		private Label gpbScanPanel;
		private LinkLabel linkLabel1;
		private Label lblDetails5;
		private TableLayoutPanel tableLayoutPanel2;
		private TextBox txtPatientNo4;
		private Button btnSearchPatientNo4;
		private Label label102;
		private Label label74;
		private Label label77;
		private Label label76;
		private Label label75;
		private Label label79;
		private Label label78;
		private ComboBox cmbCategory4;
		private Label lblDetails4;
		private DateTimePicker dtpDate4;
		private Label label80;
		private Label label81;
		private DataGridView g54;
		private Label lbl54;
		private Label lblVitals2;
		private TextBox txtFindings2;
		private Label lblFindings2;
		private Label label12;
		private Button button1;
		private Button button4;

		private Label label17;
		private BackgroundWorker bgWorker;
		private System.Windows.Forms.Timer timer1;
		private Label label31;
		private DateTimePicker dtpTo5;
		private TextBox txtPrevFrom5;
		private Button btnSearch5;
		private TableLayoutPanel tableLayoutPanel3;
		private CheckBox chkShowAddressInDrPage;
		private CheckBox chkDoctorDeskMsg;
		private CheckBox chkDoctorDeskMrNo;
		private TableLayoutPanel tabVitals2;
		private Label label57;
		private Label label58;
		private Label label59;
		private Label label60;
		private Label label61;
		private Label label62;
		private TextBox txtBpL2;
		private TextBox txtSpo2w2;
		private TextBox txtSpo22;
		private Label label63;
		private Label label64;
		private Label label65;
		private Label label66;
		private Label label67;
		private Label label68;
		private TextBox txtPaler2;
		private TextBox txtIctus2;
		private TextBox txtClenby2;
		private TextBox txtCynosis2;
		private TextBox txtLyron2;
		private TextBox txtEduce2;
		private TextBox txtTempr2;
		private TextBox txtPulse2;
		private TextBox txtResp2;

		private DataGridView gEye53;
		private DataGridView gTr52;
		private Label label35;
		private Label lblEye53;
		private DataGridView g71;
		private DataGridView g72;
		private LinkLabel linkLabel2;

		/// <summary>
		/// Control fields are usable only after InitializeComponent returns, so any code added to
		/// the constructor that touches them must come after that call.
		/// </summary>
		public Consultation(){

			InitializeComponent();
			// This property affects only the form's own drawing surface, not its child controls.
			// The CreateParams override below extends buffering to the child controls through the
			// window style.
			this.DoubleBuffered = true;			
		}
		/// <summary>
		/// Windows Forms reads this property when it creates the window handle. The added style
		/// therefore applies from creation on; changing it after the handle exists has no effect
		/// until the handle is recreated.
		/// </summary>
		protected override CreateParams CreateParams{
			get{
				// Starting from the base CreateParams keeps the class, style and caption settings
				// the Form already computed, so only the extended style is added to.
				CreateParams cp = base.CreateParams;
				//if using DataGridView
				cp.ExStyle |= 0x02000000;
				// Returning the changed copy is what makes the style take effect.
				return cp;
			}
		}


	}
}
