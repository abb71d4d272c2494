/*
 * Declares the instance state of the RetailSales2 Windows Forms window. It holds a large set of
 * control fields: data grids, list views, text and combo boxes, date pickers, tab pages, layout
 * panels, buttons and tooltips. It also holds four PrintDocument objects, a print-preview dialog,
 * and a few counters, rates and boolean flags. Because the class is partial, every field here is
 * shared by all code of the class, and every control reference except the eagerly built progress
 * bar starts null until something assigns it. All boolean flags start false and every mutable
 * numeric field starts at zero, either from an explicit initializer or from the language default
 * for fields.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace Welsaren
{
    public partial class RetailSales2 : Form
    {
        /// <summary>
        /// Three int fields share one declaration and all begin at zero; pageNumber is an instance
        /// field, so whatever value one use leaves behind is still there at the next use unless
        /// code sets it back.
        /// </summary>
        private int g1R = 0, g1C = 0, pageNumber = 0;
        /// <summary>
        /// components has no initializer, so it is null until assigned; IContainer, from
        /// System.ComponentModel, collects components so they can be disposed together.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// One of seven DataGridView fields (g1, g2, g7, g04, g42, g8, g4); like the other controls
        /// it stays null until an instance is created and assigned.
        /// </summary>
        private DataGridView g1;
        /// <summary>
        /// One of three ListView fields, with lvwBatchNos and lvwPrescription.
        /// </summary>
        private ListView lvwDetails;
        /// <summary>
        /// Unlike the other control fields, mainPgbar is created by its field initializer, which
        /// runs before any constructor body, so it is already non-null when construction begins; a
        /// ToolStripProgressBar is only displayed once it is added to a strip's Items collection.
        /// </summary>
        private ToolStripProgressBar mainPgbar = new ToolStripProgressBar();
        /// <summary>
        /// mainFom, mainStatus and mainStrip are set to null explicitly, which matches the default
        /// for reference fields; any member access through them throws NullReferenceException until
        /// they are assigned.
        /// </summary>
        private Form mainFom = null;
        private StatusStrip mainStatus = null;
        private ToolStrip mainStrip = null;
        private Label lblSl;
        private TextBox txtSl;
        private Label lblIc;
        private TextBox txtIc;
        private Label lblCs;
        private TextBox txtCs;
        private Label lblAm;
        private TextBox txtAm;
        private Label lblRt;
        private TextBox txtDc;
        private TextBox txtStoneRs;
        private Label lblQy;
        private TextBox txtQy;
        private TextBox txtIt;
        private Label lblIt;
        private Button btnPlus;
        private Label lblTx;
        private TextBox txtTx;
        /// <summary>
        /// A GroupBox draws a captioned border and acts as the parent container for the controls
        /// placed inside it.
        /// </summary>
        private GroupBox gpbControlPanel1;
        private Label lblDate;
        private DateTimePicker dtpSalesDate;
        private Button btnRemove;
        private TextBox txtCurrency;
        private Label lblCurrency;
        private TextBox txtInsurance;
        private TextBox txtLessRs;
        private Button btnAdd;
        /// <summary>
        /// A PrintPreviewDialog renders a PrintDocument on screen once its Document property is set
        /// to one of the print documents declared here.
        /// </summary>
        private PrintPreviewDialog printPreviewDialog;
        /// <summary>
        /// One of four PrintDocument fields (with winPrint2, winTokenPrint and winGatePass); each
        /// carries its own page settings and its own PrintPage handlers, so printing one does not
        /// affect the others.
        /// </summary>
        private PrintDocument winPrint;
        private CheckBox chkPrint;
        /// <summary>
        /// One of three ToolTip components (with toolTip2 and toolTip3); each keeps its own
        /// per-control texts, so a control's tip depends on which of them it was registered with.
        /// </summary>
        private ToolTip toolTip1;
        private TextBox txtTin;
        /// <summary>
        /// A ComboBox reports SelectedIndex as -1 and SelectedItem as null when nothing is
        /// selected, so readers of cmbSaleTo and the other combo boxes must allow for that case.
        /// </summary>
        private ComboBox cmbSaleTo;
        private TextBox txtOrderNo;
        private Label lblTin;
        private Label lblSaleTo;
        private Label lblOrderNo;
        private TextBox txtMobile;
        private Label lblRateType;
        private Label lblMobile;
        private Button btnEntryNo;
        private TextBox txtEntryNo;
        private Label lblEntryNo;
        private Label label14;
        private Label lblLessRs;
        private TextBox txtLessRate;
        private Label lblLessPercentage;
        private Label lblExpense;
        private Label lblAst;
        private TextBox txtInvAmount;
        private Label lblDeliveryNo;
        private TextBox txtCustNo;
        private Label lblCustNo;
        private ListView lvwBatchNos;
        private TextBox txtLetter;
        private Label lblGrandTotal;
        private TextBox txtExpense2;
        private ComboBox comboBox2;
        private ComboBox comboBox1;
        private Button button1;
        private Label lblDr;
        private TextBox txtDr;
        private Button btnPdfPrint;
        private Timer timer1;
        private CheckBox chkAuto;
        private Label lblReturnRefNo;
        private Label label8;
        private ComboBox cmbUnit;
        private Label lblUnitType;
        private TextBox txtBalance;
        private DateTimePicker dtpReturnDate;
        private Button btnCancel;
        private TextBox txtInvNo;
        private Label lblVehicleNo;
        /// <summary>
        /// A TabControl shows one page at a time; the seven TabPage fields (tabPage1, tabPage6,
        /// tabPage7, tabPage8, tabPage9, tabPage42, tbpPatient) appear only when added to a
        /// TabControl's TabPages collection.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private PrintDocument winPrint2;
        /// <summary>
        /// Four TableLayoutPanel references are declared in one statement; each still needs its own
        /// instance.
        /// </summary>
        private TableLayoutPanel tabMain, tabTop, tabMiddle, tabBottom;
        private Panel panel3;
        private Panel pnlMiddle;
        private Label lblDc;
        /// <summary>
        /// A LinkLabel raises LinkClicked rather than relying only on Click when its link area is
        /// activated.
        /// </summary>
        private LinkLabel lnkHelp;
        private Label lblLetter;
        private Label lblDoctor;
        private ComboBox cmbCareOf;
        private Label lblEmployee;
        private ComboBox cmbEmployee;
        /// <summary>
        /// Nine private constants with distinct consecutive values 0 through 8; being const, they
        /// are fixed at compile time, take no per-instance storage and are substituted wherever
        /// they are used.
        /// </summary>
        private const int sl8 = 0, dt8 = 1, pr8 = 2, am8 = 3, dc8 = 4, ia8 = 5, nt8 = 6, sd8 = 7, si8 = 8;
        private TabPage tabPage6;
        private TableLayoutPanel tabMain7;
        private Panel panel10;

        private DataGridView g2;
        /// <summary>
        /// optNameS, optPartNo and optCode are RadioButtons; with AutoCheck on, RadioButtons that
        /// share a parent container clear each other, so at most one of such a group is checked.
        /// </summary>
        private RadioButton optNameS;
        private RadioButton optPartNo;
        private RadioButton optCode;
        /// <summary>
        /// A CheckBox starts unchecked unless its Checked property is set, so chkZeroStock and
        /// chkExpired read false until changed.
        /// </summary>
        private CheckBox chkZeroStock;
        private CheckBox chkExpired;
        private Panel panel11;
        private Label lblRetunHelp;
        /// <summary>
        /// Three Label references are declared in one statement, each needing its own instance.
        /// </summary>
        private Label lblHover, lblLogOn, lblHelp;
        private ListView lvwPrescription;
        private Label lblCyl;
        private TextBox txtCyl;
        private TabPage tabPage7;
        private TableLayoutPanel tabMain77;
        private DataGridView g7;
        private Label label18;
        private Label label19;
        private Label lblExpense2;
        private TextBox txtExpense;
        /// <summary>
        /// Two TabPage references are declared together; each is shown only after being added to a
        /// TabControl.
        /// </summary>
        private TabPage tabPage8, tabPage9;
        private TextBox txtDmgTotal;
        private TableLayoutPanel tableLayoutPanel49;
        private CheckBox chkAuto8;
        private Button button2;
        private Button btnHelp8;
        private Button btnEdit8;
        private Button btnRemove8;
        private Button btnAdd8;
        private Button btnSearchEntryNo8;
        private TextBox txtEntryNo8;
        private Label lblAmount;
        private TextBox txtPayment8;
        private TextBox txtDiscount8;
        private Label label24;
        private Label lblSlno;
        private Label lblPatientNo8;
        private TextBox txtPatientNo8;
        private Button btnSearchPtNo8;
        private Label lblPatient8;
        private DateTimePicker dtpDate8;
        private Label label23;
        private Label lblPayable8;
        private Label lblGender;
        private Label lblDob;
        private Button btnBundleSearch;
        private ComboBox cmbBundle;
        private Button btnOrderNo;
        private Label lblPatient0;
        private Label lblAddress;
        private Panel pnlPatient0;
        private Label label25;
        private Button btnReturnRefNo;
        private TextBox txtRetEntryNo;
        private Button btnReturnAdd;
        private Button btnReturnRemove;
        private Button btnDosPrint;
        private Button btnWinPrint;
        private Label label27;
        private TextBox txtOsBalance;
        private DateTimePicker dtpRegDate;
        private Label lblStock;
        private TextBox txtWorkSite;
        private TableLayoutPanel tabMain04;
        private Label label20;
        private Label label21;
        private Label label35;
        private Label label33;
        private Label lblAcName;
        private Label lblAcName2;
        private LinkLabel linkLabel7;
        private LinkLabel linkLabel8;
        private Label label29;
        private Label lblAcDescription2;
        private LinkLabel linkLabel9;
        private Label label36;
        private Button button4;
        private Label lblBuisnessBank;
        private Label lblXchange;
        private TextBox txtPartyCharges2;
        private Label lblDmgTotal;
        private Label lblAcName3;
        private Label label40;
        private Label lblGrand;
        private Label lblExp1;
        private Label lblInvNo;
        private Label lblAcName4;
        private Label lblExp2;
        private Label label34;
        private Label lblCd;
        private Label label43;
        private Label lblNet;
        private Label label45;
        private Label lblReceived;
        private Label label47;
        private Label lblBal;
        private Label label38;
        private Label label39;
        private Label lblRounded;
        private DataGridView g04;
        private Label lblSL4;
        private Label lblEntryNo4;
        private Label lblEntryNo42;
        private Label lblHelp4;
        private Label tabCaption;
        private Label lblDetails4;
        private Label lblModifiedBy;
        private ToolTip toolTip2;
        private Button btnPdfPrintR;
        private Button btnDosPrintR;
        private TextBox txtAst;
        private Label label9;
        private Label lblAcName03;
        private Label label44;
        private Label lblCr;
        private TextBox txtGmRate;
        private Button btnPdfPrintS;
        private ComboBox cmbBtp;
        private TabPage tabPage42;
        private TableLayoutPanel tableLayoutPanel7;
        private Label label42;
        private Label lblRcNo42;
        /// <summary>
        /// optNameM is also a RadioButton, so it is mutually exclusive only with RadioButtons
        /// placed in the same parent container.
        /// </summary>
        private RadioButton optNameM;
        private TableLayoutPanel tableLayoutPanel4;
        private Label lblCustomer;
        private Label label59;
        private TextBox txtCustomer42;
        private TextBox txtAddress42;
        private Label label60;
        private TextBox txtMobile42;
        private TableLayoutPanel tabMain42;
        private Label label58;
        private TableLayoutPanel tabMiddle42;
        private ComboBox cmbInsCo42;
        private Label label68;
        private Label label71;
        private TextBox txtBateryNo42;
        private Label label81;
        private TextBox txtInsNo42;
        private DateTimePicker dtpInsExpDate42;
        private Label label75;
        private ComboBox cmbModel42;
        private Label label82;
        private Label lblCustDetails42;
        private Label label66;
        private Label label76;
        private TextBox txtChasisNo42;
        private Label label70;
        private TextBox txtOutTime42;
        private Button btnSearchRcNo42;
        private Label lblCompulsory42;
        private Label label61;
        private TextBox txtGuardian42;
        private ComboBox cmbFinCo42;
        private TextBox txtRemarks42;
        private LinkLabel linkLabel5;
        private Label lblEmpNo42;
        private ComboBox cmbEmpNo42;
        private Label label74;
        private TextBox txtEngineNo42;
        private Label label79;
        private TextBox txtKms42;
        private Label lblOutDate;
        private DateTimePicker dtpOutDate42;
        private Button btnMobile42;
        private TableLayoutPanel tableLayoutPanel8;
        private Button btnOk42;
        private Button btnNewFinCo;

        private Button button9;
        private TextBox txtRcNo42;
        private Button btnEdit42;
        private Button btnRemove42;
        private Button button6;
        private Button btnClear42;
        private ComboBox cmbStatus42;
        private Label label64;
        private Label label65;
        private Label label67;
        private Label label69;
        private Label label72;
        private Label label73;
        private TextBox txtMonths42;
        private DateTimePicker dtpDueDate42;
        private TextBox txtKms43;
        private DateTimePicker dtpStatusDate42;
        private ComboBox cmbStatus43;
        private TextBox txtRemarks43;
        /// <summary>
        /// g42 is a DataGridView; the text and combo box fields with the same 42 suffix are
        /// separate controls, and nothing in these declarations ties them to the grid.
        /// </summary>
        private DataGridView g42;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dtpTempDate;
        private Label label48;
        private TextBox txtDmsNo42;
        private ToolTip toolTip3;
        private Button btnQuickSale;
        private TextBox txtDrc;
        private Label lblDiscOption;
        private Button btnClear;
        private Label label7;
        private TableLayoutPanel tabResolution;
        private Label label46;
        /// <summary>
        /// TextBox.Text is always a string, so numeric entries such as those in txtBillPageSize,
        /// txtFixedLines and the offset boxes must be parsed before arithmetic, and an empty box
        /// yields an empty string.
        /// </summary>
        private TextBox txtBillPageSize;
        private TextBox txtFixedLines;
        private TextBox txtColumResolutionOffset;
        private TextBox txtColumResolutionOffset2;
        private Label label30;
        private Label label31;
        private Label label32;
        private TextBox txtNameOffset;
        private Label label28;
        private Label label37;
        private TextBox txtRateOffset;
        private Label label41;
        private TextBox txtCodeOffset;
        private Button button3;
        private CheckBox chkB2b;
        private CheckBox chkCess;
        private TableLayoutPanel tabTokenPrint;
        private Label label16;
        private TextBox txtTokenNo7;
       
        private Button btnPrint7;
        private Label label50;
        private TextBox txtTokenNo72;
        private Label label51;
        private TextBox txtTokenProdName;
        private Label label52;
        private TextBox txtTokenProdPrice;
        private DateTimePicker dtpDate7;
        private Label label53;
        private CheckBox chkTokenDateInDigit;
        private Button btnToken3;
        /// <summary>
        /// winTokenPrint is a separate PrintDocument, so its page settings and PrintPage handlers
        /// are independent of winPrint and winPrint2.
        /// </summary>
        private PrintDocument winTokenPrint;
        private Button btnRepairPrinter7;
        /// <summary>
        /// Five boolean flags share one declaration, each explicitly false, which is also the
        /// default for bool fields.
        /// </summary>
        private bool changes = false, fromCustNo = false, showCustomerListOnLetter = false, auctionSale=false, serviceOnly=false;
       
        private Label label54;
        private TextBox txtBatchOffset;
        private TextBox txtXrt;
        /// <summary>
        /// astRate is a single-precision float starting at 0; float keeps about seven significant
        /// digits, so 0.1f is stored as roughly 0.100000001.
        /// </summary>
        private float astRate = 0;
        private ComboBox cmbModel;
        private Label lblStock03;
        private Label label56;
        private Label label57;
        private Label lblCashBook03;
        private TableLayoutPanel tabServiceSub;
        private Button btnOk43;
        private Button button10;
        private Button btnEdit43;
        private Button btnRemove43;
        private Button button15;
        private Label label55;
        private TextBox txtSvcNo42;
        private Label label62;
        private TextBox txtJcNo42;
        private Label label63;
        private Label label77;
        private TextBox txtKms44;
        private CheckBox chkFinCo42;
        private CheckBox chkInsCo42;
        private CheckBox chkBankBold;
        private ComboBox cmbMode;
        private ComboBox cmbBank;
        private Label lblBankCharges;
        private TextBox txtBankCharges;
        private TextBox txtBankCharges2;
        private Label label80;
        private Label lblAcName04;
        private Label label84;
        private Label label85;
        private Label label86;
        private Label lblAcName05;
        private TextBox txtPatient;
        private Label lblDepartment;
        private Label lblPhone;
        private TextBox txtPhone;
        /// <summary>
        /// qyEnterRow is an int starting at 0; rowEditQtyRate and packetSeperate, below, are bool
        /// flags starting false.
        /// </summary>
        private int qyEnterRow = 0;
        private bool rowEditQtyRate = false;
        private bool packetSeperate = false;
        private Label lblPatient;
        private CheckBox chkShowPrn;
        private Label lblStatus;
        private bool collectTax = false;
        private Button button7;
        private Button btnSaleReport;
        /// <summary>
        /// currentBillAmount is a float starting at 0; repeated float additions carry rounding, for
        /// example adding 0.1f ten times gives about 1.0000001 rather than exactly 1. salesRowCount
        /// and expiryAlertDays below are ints starting at 0.
        /// </summary>
        private float currentBillAmount = 0;
        private int salesRowCount = 0;
        private int expiryAlertDays = 0;
        private TextBox txtGmRateO;
        private TextBox txtGmRateG;
        private TextBox txtGmRateS;
        private bool saleOnNoStock = false;
        private bool formLoading = false;
        /// <summary>
        /// Four more flags in one statement, all false at construction.
        /// </summary>
        private bool salesRounded = false, showFree = false, duplicateAlert=false, waitCursorAtBatch=false;
        private Label lblLc;
        private Label lblBn;
        private TextBox txtBn;
        private ComboBox cmbRate;
        private TextBox txtOrderCaption;
        private Label lblPkt;
        private Label lblKg;
        private Button btnGpFull;
        /// <summary>
        /// marbleStore and seperateWRBillNo start false; winGatePass, below, is the fourth
        /// PrintDocument.
        /// </summary>
        private bool marbleStore = false, seperateWRBillNo=false;
        private PrintDocument winGatePass;
        private CheckBox chkReturnAuto;
        private Label label1;
        private Label lblGatePass3, label3;
        /// <summary>
        /// optEnglish3 and optArabic3 are CheckBoxes despite the opt prefix, so unlike RadioButtons
        /// they do not clear each other and both can be checked at once.
        /// </summary>
        private CheckBox optEnglish3, optArabic3;
        /// <summary>
        /// Four flags in one statement, each starting false.
        /// </summary>
        private bool duplicateAllowed = false, bypassMrp = false, taxAsOneQtyTaxAmount=false, careOfSales = false;
        /// <summary>
        /// These four are CheckBoxes, so any combination of them can be checked together; none
        /// excludes another the way RadioButtons do.
        /// </summary>
        private CheckBox optEnglish, optBoth, optXtraName, optArabic;
        private bool changeTaxDiscountAlways = false, taxParamsEstQtn = false;
        private Label label4;
        /// <summary>
        /// Also CheckBoxes, so optEnglish2, optArabic2 and optBoth2 can all be checked at the same
        /// time.
        /// </summary>
        private CheckBox optEnglish2, optArabic2, optBoth2;
        private Label lblPrinter3;
        private ComboBox cmbPrinter3;
        /// <summary>
        /// Two flags declared together, both starting false.
        /// </summary>
        private bool allowCostEstimate=false, allowEstimate2Bill=false;
        private TableLayoutPanel tabGatePass;
        private Button btnGpLuse;
        private Label label6;
        private ComboBox cmbPrinter;
        private CheckBox chkWinPreview;
        private CheckBox chkPrintNonBagTotal;
        private CheckBox chkExpOsBalTogether;
        private CheckBox chkEnableAuto;
        private CheckBox chkType0b4Dot;
        /// <summary>
        /// Boolean fields from here to the end all start false, either explicitly or by default.
        /// </summary>
        private bool searchActive = false, medicalStore = false;
        private bool formLoaded = false, listViewActive = false, jewellery = false, directCustDisc2Mrp = false;
        private bool topupCustDiscount = false, commonDrInSales = false, displayPr = false, askB4SavingIm = false;
        private Button btnProduct;
        private Label label49;
        private CheckBox chkAuto2;
        private Label label83;
        private Label label87;
        private TextBox txtEmail;
        private Button btnSendMail;
        private Label label88;
        private Button button11;
        private Button btnOrphan4;
        private Button btnRemove4;
        private Label label89;
        private TableLayoutPanel tabMain8;
        private TableLayoutPanel tabPrescription8;
        private Button btnPrscnDosPrint;
        private CheckBox chkPrintContinuosly2;
        private Button btnPrscnWinPrint;
        private Label lblPatient2;
        private TextBox txtPrintHead;
        private Button btnPriscriptionPdf;
        private DataGridView g8;
        private Label label11;
        private DataGridView g4;
        private Label lblPatientNo2;
        private Label lblOpDoctor;
        private Label label15;
        private Button button5;
        private Label lblAdress;
        private TextBox txtAddress;
        private Label lblStamped;
        private TextBox txtStamped;
        private Label label2;
        private Label label10;
        private TextBox txtParcelNo3;
        private Label label12;
        private TextBox txtDeliveryNo3;
        private Label lblOrderDate;
        private TextBox txtRemarks;
        private Label lblRemarks;
        private TextBox txtCustOrderNo;
        private LinkLabel lnkCustOrderNo;
        private Button btnQuickSale0;
        private Button btnPrintLabel;
        private TableLayoutPanel tabRemarks;
        private Label label90;
        private TextBox txtRemarks1;
        private TextBox txtRemarks2;
        private TextBox txtRemarks3;
        private Label label91;
        private TextBox txtRemarks4;
        private Label label92;
        private Label label93;
        private Label label13;
        private bool taxesFirm = false;
        private CheckBox chkCondition;
        private TabPage tbpPatient;
        private Label lblPdfName7;
        private TextBox TextBox3;
        /// <summary>
        /// chk2Printers is a CheckBox and starts unchecked until its Checked property is set.
        /// </summary>
        private CheckBox chk2Printers;
        private Label lblKotOnly;
        private CheckBox chkArabicColumnCap;
        private TextBox txtSupplyNo3;
        private Label label5;
        private CheckBox chkPrintBillSupKOT;
        private Button btnCustomer;
        private ComboBox cmbInterState;

        /// <summary>
        /// sl has no initializer, so as an instance field it starts at 0 and keeps its value for
        /// the life of the form.
        /// </summary>
        private int sl;

        /// <summary>
        /// sl4, sn42 and igh4 have no access modifier, which for class members means private, the
        /// same access as the fields marked private; all three start at 0.
        /// </summary>
        int sl4 = 0, sn42 = 0, igh4 = 0;
        private Label lblAdv0;
        private Label lblAdv;
        /// <summary>
        /// showPrintTime has no initializer, so it starts false like the explicitly initialized
        /// flags.
        /// </summary>
        private bool showPrintTime;
        /// <summary>
        /// TextBox fields below whose names end in two digits each hold a single string, so a
        /// numeric reading typed into one must be parsed, and a blank box gives an empty string
        /// rather than zero.
        /// </summary>
        private TableLayoutPanel tabEyeFindings;
        private Label label17;
        private Label label26;
        private TextBox txtAxis12;
        private TextBox txtCyL21;
        private TextBox txtVa21;
        private TextBox txtCyL22;
        private TextBox txtVa22;
        private TextBox txtSph11;
        private TextBox txtSph12;
        private Label label78;
        private Label label94;
        private Label label95;
        private Label label96;
        private Label label97;
        private Label label98;
        private Label label99;
        private TextBox txtCyL11;
        private TextBox txtSph22;
        private TextBox txtAxis11;
        private TextBox txtVa11;
        private TextBox txtCyL12;
        private TextBox txtVa12;
        private TextBox txtSph21;
        private TextBox txtAxis21;
        private TextBox txtAxis22;
        private Label label100;
        private Label label101;
        private Label label102;
        private Label label103;
        private CheckBox chkEnableOrderNo;
        private CheckBox chkShowDelivery;
        private Label label104;
        private TextBox txtContent7;
        private Button btnSearch7;
        private Label label22;
        private Label label106;
        private Label label107;
        private Label label105;
        private Label label109;
        /// <summary>
        /// A DateTimePicker's Value is a DateTime that includes the time of day, so comparing
        /// dtpAdvDate4 with another picker also compares times unless only the Date part is used.
        /// </summary>
        private DateTimePicker dtpAdvDate4;
        private DateTimePicker dtpAdvDate42;
        private Label label110;
        private Label label108;
        private Label label111;
        private TextBox txtVehAdv4;
        private TextBox txtVehAdv42;
        /// <summary>
        /// cmbBank4, cmbMode42, cmbBank42 and cmbMode4 are separate ComboBoxes; each has its own
        /// Items and selection, and each reports SelectedIndex -1 with nothing chosen.
        /// </summary>
        private ComboBox cmbBank4;
        private ComboBox cmbMode42;
        private ComboBox cmbBank42;
        private ComboBox cmbMode4;
        private Button btnPrint4;
        private Label label112;
        private Label label113;
        private Label label114;
        /// <summary>
        /// txtGwt, txtGwt2 and the weight-style boxes that follow hold strings, so combining their
        /// values needs parsing first; an entry such as "1,5" parses or fails depending on the
        /// current culture's decimal separator.
        /// </summary>
        private TextBox txtGwt;
        private TextBox txtGwt2;
        private Label label115;
        private Label lblVa;
        private TextBox txtVa;
        private Label lblVaRs;
        private TextBox txtVaRs;
        private Label label118;
        private Label label119;
        private TextBox txtNwt;
        private TextBox txtNwt2;
        private TextBox txtSwt;
        private Label label120;
        /// <summary>
        /// panel1, panel2 and panel4 join panel3, pnlMiddle, panel10, panel11 and pnlPatient0
        /// declared earlier; a Panel only groups, and optionally scrolls, its child controls.
        /// </summary>
        private Panel panel1;
        private Panel panel2;
        private Panel panel4;
        /// <summary>
        /// btnInvoice is the last control field; like every Button here, clicking it does nothing
        /// until a handler is attached to its Click event.
        /// </summary>
        private Button btnInvoice;
    }
}
