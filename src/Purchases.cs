/*
 * Sets up a Windows Forms form whose controls sit on six tab pages, and declares the state the
 * rest of the class works with: setting flags, counters, consecutive integer position tables, a
 * number format string and a set of SqlCommand objects. The constructor builds the controls and
 * then turns on double buffering for the form surface. The CreateParams override adds the
 * composited extended window style when the window handle is created, so child windows are
 * buffered as well. Every field here starts at its declared or default value, and the SqlCommand
 * fields are shared by the whole form instance rather than created per call.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Welsaren
{
	public partial class Purchases : System.Windows.Forms.Form
	{
		private int g1R;
		private int g9R;
		private int g6R;
		/// <summary>
		/// Declared without an initialiser, so the array reference is null until one is assigned;
		/// indexing or enumerating it before then throws NullReferenceException.
		/// </summary>
		private LinkLabel[] lnk;
		/// <summary>
		/// Single-precision value with no initialiser, so it reads 0 until something assigns it.
		/// </summary>
		private float expiryAlertDays;
		/// <summary>
		/// Each bool field declared without an initialiser starts false. Only saved,
		/// showRsalesMrpInPurchase and showWsalesMrpInPurchase start true, so code that reads any
		/// other flag before it is set sees it switched off.
		/// </summary>
		private bool free2Damage;
		private bool showPurchaseRate;
		private bool duplicateAllowed;
		private bool medicalStore;
		private bool searchProductListOnCc;
		private bool collectCess;
		private bool formActivating;
		private bool formLoading;
		private bool showPieceDozen;
		private bool paymentsWithoutApproval;
		private bool showWsalesDiscountInPurchase;
		private bool showRsalesDiscountInPurchase;
		private bool showFreeInPurchase;
		/// <summary>
		/// Not constructed here, so the reference is null until assigned; any progress update made
		/// before that throws NullReferenceException.
		/// </summary>
		private ToolStripProgressBar mainPgbar;
		private int sl;
		private int sl4;
		private int dt9;
		private int sl6;
		private bool formLoaded;
		private bool askB4SavingIm;
		private bool enterKeyPressed;
		private bool showCCcodeInInventoryPages;
		private bool showCustomerListOnLetter;
		private bool paymentReceiptEdit;
		private bool paymentReceiptDateChange;
		/// <summary>
		/// These amounts are float, which keeps about seven significant digits. For example,
		/// 123456.78f is stored as 123456.78125, so sums of larger bill values can differ from
		/// exact decimal arithmetic in the last cent.
		/// </summary>
		private float astRate;
		private float currentBillAmount;
		private float rounded;
		private int gOldItemsCount;
		private int pageType;
		private bool changes;
		private bool listViewActive;
		private bool taxesFirm;
		private bool returnz;
		private bool showPriceLessTax;
		private bool showBatchInItemCode;
		private bool fromInner;
		private bool auctionSale;
		private bool showExciseDutyInPurchase;
		private bool saleOnNoStock;
		private bool jewellery;
		/// <summary>
		/// Standard Windows Forms container reference; it stays null until assigned.
		/// </summary>
		private IContainer components;
		private ToolTip toolTip1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem toolStripMenuItem1;
		private TabControl tabControl;
		private TabPage tabPage3;
		private OpenFileDialog opnDesignFile;
		private OpenFileDialog opnDesignFile2;
		private GroupBox gpbControlPanel2;
		private Button btnShowList;
		private Label lblHelp2;
		private TextBox txtPurchaseFile;
		private CheckBox chkDesignRemove;
		private Button btnClose2;
		private Button btnDesign;
		private Button btnDesignSubmit;
		private Label lblDetails;
		private TabPage tabPage1;
		private CheckBox chkAuto;
		private Label lblDate;
		private TextBox txtCc;
		private Label lblCc;
		private TextBox txtEy;
		private DataGridView g2;
		private TextBox txtDrP;
		private Label lblDrP;
		private TextBox txtDm;
		private Label lblDm;
		private TextBox txtMfg;
		private TextBox txtPk;
		private Label lblMfg;
		private Label lblPk;
		private Label lblUt;
		private TextBox txtUt;
		private Label lblMwp;
		private TextBox txtMrp;
		private Label lblTx;
		private TextBox txtTx;
		private Label lblFr;
		private TextBox txtFr;
		private Label lblIt;
		private ListView lvwDetails;
		private Label lblAm;
		private TextBox txtSl;
		private Label lblEy;
		private TextBox txtCy;
		private Label lblDc;
		private Label lblRt;
		private DataGridView g1;
		private TextBox txtIt;
		private Label lblBh;
		private TextBox txtIc;
		private Label lblQy;
		private TextBox txtQy;
		private Label lblIc;
		private TextBox txtBh;
		private Label lblCy;
		private TextBox txtAm;
		private Label lblSl;
		private TextBox txtRt;
		private TextBox txtDc;
		private ComboBox cmbCustomer;
		private Label lblSupplier;
		private DateTimePicker dtpDate;
		private Button btnSearch;
		private Label lblEntryNo;
		private TextBox txtEntryNo;
		private Button btnAdd;
		private Label lblEmployee;
		private Label lblReceived;
		private ComboBox cmbEmpNo;
		private TextBox txtExp2LocaL;
		private Label lblTcs;
		private Button btnNewItem;
		private Label lblGrandTotal;
		private TextBox txtExp2Party;
		private Label lblExp2LocaL;
		private Label lblAst;
		private Label lblTaxRs;
		private TextBox txtAst;
		private TextBox txtTaxRs;
		private Label lblPaid;
		private TextBox txtPaid;
		private Label lblLessRs;
		private TextBox txtLessRs;
		private Button btnEdit;
		private Button btnRemove;
		private TabPage tabPage2;
		private Button cmdPlus;
		private TabPage tabPage4;
		private DataGridView g42;
		private Label label13;
		private Label label16;
		private DateTimePicker dtpToDate2;
		private DateTimePicker dtpFromDate2;
		private DataGridView g41;
		private Label label12;
		private Button btnPurchaseSearch;
		private TabPage tabPage5;
		private GroupBox groupBox2;
		private Label label11;
		private Label label10;
		private Label label6;
		private Label label5;
		private Label label4;
		private Label label3;
		private Label label1;
		private TextBox txtTotal;
		private TextBox txtCollection;
		private TextBox txtAmount;
		private DateTimePicker dtpDate3;
		private TextBox txtCheque;
		private ComboBox cmbBranch;
		private TableLayoutPanel tabMain;
		private TableLayoutPanel tabTop;
		private Label lblReturnEntryNo;
		private TableLayoutPanel tabMiddle;
		private Label lblMrp;
		private Label lblDr;
		private Panel panel4;
		private TableLayoutPanel tabBottom;
		private TextBox txtMwp;
		private TextBox txtDr;
		private Label lblExp2Party;
		private Label lblGrandTotal0;
		private Button btnClose;
		private Button btnClear;
		private Button btnHelp;
		private ListView lvwBatchNos;
		private ListView lvwMfg;
		private Panel panel8;
		private RadioButton optNameS;
		private RadioButton optPartNo;
		private RadioButton optCode;
		private CheckBox chkExpired;
		private Label lblCyl;
		private TextBox txtCyl;
		private ToolTip toolTip2;
		private TableLayoutPanel tabMain4;
		private Label lblStock;
		private TableLayoutPanel tabAcSettings;
		private Label label20;
		private Label label21;
		private Label lblReload2;
		private Label label33;
		private Label lblAcName;
		private Label lblAcName2;
		private LinkLabel linkLabel8;
		private Label label29;
		private Label label34;
		private LinkLabel linkLabel7;
		private LinkLabel linkLabel9;
		private Label label36;
		private Label label7;
		private TableLayoutPanel tableLayoutPanel4;
		private TextBox txtColumResolutionOffset;
		private TextBox txtColumResolutionOffset2;
		private Label label30;
		private Label label31;
		private Label label32;
		private TextBox txtProductNameOffset;
		private Button button3;
		private Label label8;
		private TextBox txtRateOffset;
		private CheckBox chkAutoCalculateTax;
		private TextBox txtBankCharges2;
		private Label lblBuisnessBank;
		private ComboBox cmbBank;
		private Label lblXchange;
		private Button btnRetRemove;
		private Label lblReload1;
		private Label lblExpFrmParty;
		private Label lblAcDescription1;
		private TextBox txtExpFrmParty;
		private TableLayoutPanel tabOriginalBill;
		private Label lblAcName3;
		private Label label40;
		private Label lblGrand;
		private Label lblExp1;
		private Label lblInvNo;
		private Label lblAcName4;
		private Label lblExp2;
		private Label label2;
		private Label lblCd;
		private Label label43;
		private Label lblNet;
		private Label label45;
		private Label lblReceived2;
		private Label label47;
		private Label lblBal;
		private Label label38;
		private Button btnReturnAdd;
		private Button btnRetEdit;
		private Label label9;
		private Label lblOsBalance;
		private Label label15;
		private TableLayoutPanel tabOrphan;
		private DataGridView g04;
		private Label lblSL4;
		private Label lblEntryNo4;
		private Label lblEntryNo42;
		private Label lblHelp4;
		private Button btnRemove4;
		private Button button1;
		private Label lblOrphan;
		private Label lblDetails4;
		private Label lblModifiedBy;
		private TextBox txtDrW;
		private Label lblDrW;
		private Label lblHelp;
		private Label lblHover;
		private Label lblLogOn;
		private Button button2;
		private Label label18;
		private TextBox txtCodeOffset;
		private Label label19;
		private TextBox txtQtyOffset;
		private TextBox txtAmtOffset;
		private Label label22;
		private Label label23;
		private TextBox txtTaxOffset;
		private TextBox txtRetEntryNo;
		private DateTimePicker dtpReturnDate;
		private Button btnOrphanEntries;
		private Label label24;
		private Label lblAcName03;
		private Label label27;
		private LinkLabel lnkPaymentApvl;
		private RadioButton optNameM;
		private Button btnSupplier;
		private Label lblDmr;
		private Label lblDmw;
		private TextBox txtDmr;
		private TextBox txtDmw;
		private CheckBox chkAuto2;
		private Button btnRetSearch;
		private TableLayoutPanel tableLayoutPanel2;
		private Label label25;
		private Label label35;
		private Label lblMwp3;
		private Label lblDmw3;
		private Label lblItemName3;
		private Label label42;
		private Label lblRtw3;
		private Label lblTx3;
		private Label lblTxW3;
		private Label label49;
		private Label lblAmW3;
		private Label label55;
		private Label lblUpdaleHelp;
		private Label label57;
		private Label lblMrp3;
		private Label lblDmr3;
		private Label lblRtr3;
		private Label lblTxR3;
		private Label lblAmR3;
		private CheckBox chkZeroStock;
		private ToolTip toolTip3;
		private Button btnDosPrintR;
		private TextBox txtBn;
		private TableLayoutPanel tableLayoutPanel1;
		private Label label17;
		private TextBox txtEntryNo23;
		private Label label37;
		private TextBox txtEntryNo24;
		private Button btnOk4;
		private LinkLabel linkLabel1;
		private Button btnPdfPrintR;
		private TextBox txtGraceDays;
		private Label lblCredit;
		private Label lblDays;
		private TextBox txtCreditDays;
		private Label label39;
		private Label label26;
		private Label label41;
		private CheckBox chkShowFullScreen;
		private TextBox txtCroSlNo;
		private TextBox txtCroCyCode;
		private Label label28;
		private Label label44;
		private TextBox txtCroDpc;
		private TextBox txtCroDrs;
		private Label label46;
		private TextBox txtRr2;
		private Label lblRr2;
		private TextBox txtGstRate;
		private Label label14;
		private ComboBox cmbCustomer2;
		private LinkLabel linkLabel2;
		private TextBox txtWr2;
		private Label lblWr2;
		private TableLayoutPanel tabMain2;
		private TableLayoutPanel tableLayoutPanel3;
		private LinkLabel lblUpdateSaleRate;
		private LinkLabel lblPurchaseMrpInPunit;
		private Label label48;
		private Label label50;
		private Label label51;
		private Label label52;
		private Label label53;
		private Label label54;
		private Label label56;
		private Label lblUpdateSaleRate2;
		private Label lblPurchaseMrpInPunit2;
		private Label label60;
		private Label lblChangeSalesRate3;
		private Label lblChangeSalesRate4;
		private Label label63;
		private Label lblInvoiceHelp;
		private ComboBox cmbPayementMode;
		private Label label58;
		private TextBox txtTcs;
		private TextBox txtRounded;
		private Label lblCurrency;
		private TableLayoutPanel tabMain5;
		private TableLayoutPanel tableLayoutPanel5;
		private TextBox txtExgRate5;
		private Label lblSlNo5;
		private Label lblParticulars5;
		private DataGridView g5;
		private TextBox txtCurrency5;
		private TextBox txtAbvr5;
		private Label label59;
		private Label label61;
		private Label label62;
		private Label label64;
		private Label label65;
		private TableLayoutPanel tabMain9;
		private DataGridView g9;
		private TableLayoutPanel tableLayoutPanel19;
		private Button button9;
		private Button button10;
		private Button btnEdit9;
		private Button btnClear9;
		private Button btnRemove9;
		private Button btnToExcel9;
		private Panel panel2;
		private Button btnAdd9;
		private Button btnAddPlus9;
		private Label label173;
		private DataGridView g92;
		private TableLayoutPanel tableLayoutPanel22;
		private DateTimePicker dtpDate9;
		private Label label109;
		private Label label110;
		private Label label114;
		private Label label116;
		private Label label122;
		private TextBox txtAcNo9;
		private TextBox txtAcName9;
		private TextBox txtAmount9;
		private TextBox txtEntryNo9;
		private Label label124;
		private TextBox txtAcName92;
		private Label label125;
		private TextBox txtAcNo92;
		private Label label66;
		private Label label67;
		private TextBox txtSl9;
		private TextBox txtCurrency9;
		private Button btnX9;
		private Button btnX5;
		private TableLayoutPanel tableLayoutPanel6;
		private Button btnOk5;
		private Button btnEdit5;
		private Button btnRemove5;
		private Label lblParentEntryNo;
		private Label label68;
		private Label label69;
		private TextBox txtTaxRs9;
		private TextBox txtEntryNo92;
		private Label label70;
		private ComboBox cmbInterState;
		private Button btnClear5;
		private TextBox txtOrderNo;
		private Label lblOrderNo;
		private Button btnOrderNo;
		private Label label71;
		private TextBox txtCustNo;
		private Button btnCustNo;
		private Label lblEntryNo2;
		private TextBox txtEntryNo2;
		private Button btnExcel;
		private Label lblTotal4;
		private Label lblCs;
		private TextBox txtCs;
		private Button btnExcel2;
		private Button btnEntryNo2;
		private TabPage tabPage6;
		private TableLayoutPanel tabMain6;
		private TableLayoutPanel tableLayoutPanel8;
		private Button button4;
		private Label label74;
		private TextBox txtPaid6;
		private Button button5;
		private Button btnClear6;
		private Button button7;
		private Label label78;
		private TextBox txtLessRs6;
		private Label label79;
		private Label lblGrandTotal6;
		private Button btnEdit6;
		private Button btnRemove6;
		private Label label81;
		private Label lblOsBalance6;
		private Button button12;
		private Button btnAdd6;
		private Button btnPrintW6;
		private TableLayoutPanel tableLayoutPanel9;
		private Label label93;
		private TextBox txtRt6;
		private TextBox txtQy6;
		private Label label101;
		private Label label102;
		private TextBox txtIc6;
		private Label label104;
		private Label label106;
		private TextBox txtQy60;
		private Panel panel1;
		private DataGridView g6;
		private Panel panel3;
		private DataGridView g62;
		private TextBox txtAm6;
		private Button cmdPlus6;
		private Label label118;
		private TableLayoutPanel tableLayoutPanel10;
		private DateTimePicker dtpDate6;
		private Label label126;
		private ComboBox cmbCustomer6;
		private Label label127;
		private TextBox txtEntryNo6;
		private Label label128;
		private Button btnEntryNo6;
		private Label label132;
		private TextBox txtCustNo6;
		private CheckBox chkAuto6;
		private ComboBox cmbIt6;
		private Label label90;
		private Label label91;
		private Label label92;
		private Label label94;
		private ComboBox cmbCustomer62;
		private TextBox txtCustNo62;
		private TextBox txtSl6;
		private Label label72;
		private TextBox txtQy6L;
		private PrintDocument winPurchaseBill;
		private PrintPreviewDialog printPreviewDialog;
		private CheckBox chkWinPreview6;
		private CheckBox optArabic6;
		private Button button6;
		private Label label73;
		private TextBox txtPurchaseSize;
		private Label lblSave6;
		private TableLayoutPanel tabMain7;
		private Label lblError7;
		private Label label75;
		private TextBox txtPaperWidthwA4;
		private TextBox txtGrWeight;
		private TextBox txtNtWeight;
		private TextBox txtStWeight;
		private TextBox txtGmRate;
		private TextBox txtVaRs;
		private TextBox txtRemarks;
		/// <summary>
		/// Created empty with the form, so it holds no entries until strings are added. It is the
		/// collection type a TextBox or ComboBox accepts as a custom auto-complete source.
		/// </summary>
		private AutoCompleteStringCollection makerList = new AutoCompleteStringCollection();
		/// <summary>
		/// These string fields hold numeric and letter settings as text, so they compare as
		/// strings. For example, "0" and "0.0" differ under == even though both parse to zero, and
		/// purchaseEditAfterSave must match "N" exactly, including case.
		/// </summary>
		private string checkLocation = "";
		private string openingTrays = "";
		private string oldOrderNo = "";
		private string ctId = "1";
		private string ownCharges = "0";
		private string dfQtyInPurchase = "0";
		private string purchaseEditAfterSave = "N";
		private string sGSTshare = "0";
		/// <summary>
		/// Starts true, unlike most flags here, so a freshly opened form counts as having nothing
		/// unsaved until code clears it.
		/// </summary>
		private bool saved = true;
		private string showPaidAsGTinPurchase = "0";
		/// <summary>
		/// Both MRP display flags default to true, while the discount and free display flags above
		/// default to false.
		/// </summary>
		private bool showRsalesMrpInPurchase = true;
		private bool showWsalesMrpInPurchase = true;
		/// <summary>
		/// This group numbers positions consecutively from cy = 1 to bhp = 47, with no gaps and no
		/// zero. Because these are ordinary int fields rather than const, assigning a new value to
		/// one changes every lookup that goes through that name. Giving two names the same number
		/// would make them refer to the same position.
		/// </summary>
		private int cy = 1;
		private int ic = 2;
		private int pk = 3;
		private int mf = 4;
		private int qy = 5;
		private int bh = 6;
		private int ey = 7;
		private int rt = 8;
		private int mw = 9;
		private int mp = 10;
		private int wr = 11;
		private int rr = 12;
		private int dp = 13;
		private int dc = 14;
		private int dw = 15;
		private int dr = 16;
		private int tx = 17;
		private int cs = 18;
		private int dmr = 19;
		private int dmw = 20;
		private int am = 21;
		private int fr = 22;
		private int dm = 23;
		private int cn = 24;
		private int cc = 25;
		private int it = 26;
		private int ut = 27;
		private int skh = 28;
		private int ruh = 29;
		private int igh = 30;
		private int mfp = 31;
		private int pih = 32;
		private int mfh = 33;
		private int bih = 34;
		private int ich = 35;
		private int txh = 36;
		private int bhm = 37;
		private int cnh = 38;
		private int roh = 39;
		private int bnh = 40;
		private int dth = 41;
		private int dmr3 = 42;
		private int dmw3 = 43;
		private int ru = 44;
		private int csh = 45;
		private int exh = 46;
		private int bhp = 47;
		/// <summary>
		/// This group restarts at 1 and runs to lch4 = 10, so its numbers are independent of the
		/// group above. A value from one group does not identify a position in another group.
		/// </summary>
		private int srh4 = 1;
		private int en4 = 2;
		private int dt4 = 3;
		private int cu4 = 4;
		private int tt4 = 5;
		private int dc4 = 6;
		private int pd4 = 7;
		private int sv4 = 8;
		private int st4 = 9;
		private int lch4 = 10;
		/// <summary>
		/// Another independent run, from ach9 = 1 to srh9 = 16, each value used once. The names
		/// ending in 92 continue the same numbering instead of starting again, so the 9 and 92
		/// names share one range of 1 to 16.
		/// </summary>
		private int ach9 = 1;
		private int an9 = 2;
		private int ac9 = 3;
		private int sl9 = 4;
		private int am9 = 5;
		private int tx9 = 6;
		private int cy9 = 7;
		private int en9 = 8;
		private int ach92 = 9;
		private int ac92 = 10;
		private int an92 = 11;
		private int jsL9 = 12;
		private int am92 = 13;
		private int cyh9 = 14;
		private int en92 = 15;
		private int srh9 = 16;
		/// <summary>
		/// The last run, from ic6 = 1 to ach6 = 12, also starts at 1 and never uses 0. As with the
		/// other groups, changing one value moves every lookup that reads it.
		/// </summary>
		private int ic6 = 1;
		private int it6 = 2;
		private int qy60 = 3;
		private int qy6L = 4;
		private int qy6 = 5;
		private int rt6 = 6;
		private int am6 = 7;
		private int cu6 = 8;
		private int cn6 = 9;
		private int pih6 = 10;
		private int xnh6 = 11;
		private int ach6 = 12;
		/// <summary>
		/// Composite format with a single placeholder and two fixed decimals. String.Format(fmtStr,
		/// 12.5) gives "12.50" and String.Format(fmtStr, 3.456) gives "3.46", using the decimal
		/// separator of the current culture.
		/// </summary>
		private string fmtStr = "{0:0.00}";
		private string oldReturnEntryNo = "";
		private string oldItemCode = "";
		private string dealerStateId = "0";
		private string gstTinNo = "";
		private string oldLetter = "";
		private string prevAcName9 = "";
		private string prevAcName92 = "";
		/// <summary>
		/// Created empty with the form, so any auto-complete that uses it offers no suggestions
		/// until it is filled.
		/// </summary>
		private AutoCompleteStringCollection acAcNoList = new AutoCompleteStringCollection();
		private ExtendedHashTable acAcNoList2 = new ExtendedHashTable();
		/// <summary>
		/// Each SqlCommand is created with no connection and no command text. Connection and
		/// CommandText must be assigned before it runs, or executing it throws
		/// InvalidOperationException. The ten commands are separate objects, so parameters added to
		/// one do not appear on another.
		/// </summary>
		private SqlCommand cmdW = new SqlCommand();
		private SqlCommand cmdR = new SqlCommand();
		private SqlCommand cmdIc = new SqlCommand();
		private SqlCommand cmdT = new SqlCommand();
		private SqlCommand cmdCc = new SqlCommand();
		private SqlCommand cmdMfg = new SqlCommand();
		private SqlCommand cmdBhId = new SqlCommand();
		private SqlCommand cmdBhNos = new SqlCommand();
		private SqlCommand cmdCgc = new SqlCommand();
		private SqlCommand cmdItem = new SqlCommand();

		/// <summary>
		/// Builds the form's controls and then enables buffered painting; no data is loaded here.
		/// </summary>
		public Purchases()
		{
			// Must run first, because it creates the control instances that the fields above refer
			// to. Until it returns, those control fields are null.
			InitializeComponent();
			// Sets buffered painting only for the form's own client area. Child controls keep
			// their own painting, which is why CreateParams also adds the composited extended
			// style.
			this.DoubleBuffered = true;
		}

		/// <summary>
		/// Windows Forms reads this property when it creates the window handle, so the added style
		/// only takes effect at handle creation. Changing the value later has no effect until the
		/// handle is recreated.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				// Starting from the base value keeps the window and extended styles the Form
				// already sets, such as caption and border. Only one extended-style bit is then
				// added on top of them.
				CreateParams c = base.CreateParams;
				// WS_EX_COMPOSITED
				c.ExStyle |= 0x02000000;
				// With WS_EX_COMPOSITED, Windows paints the window and all its descendants
				// bottom-to-top through an off-screen buffer. This reduces flicker on a form with
				// many controls, at the cost of repainting more of the window at once.
				return c;
			}
		}
	}
}
