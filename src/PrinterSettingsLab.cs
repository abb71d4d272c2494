/*
 * A Windows Forms dialog whose control fields (text boxes, check boxes, combo boxes, radio
 * buttons, tab pages and table layout panels) are declared here as private members of a partial
 * Form class. The constructor builds the form through InitializeComponent and then turns on double
 * buffering. The CreateParams override adds a composited extended window style, so the form and
 * its children are painted together when the window is created. Three string fields start empty
 * and two SqlCommand fields start null; none of them is read or written in this code.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class PrinterSettingsLab : Form
    {
        public PrinterSettingsLab()
        {
            // InitializeComponent comes first so the form and its controls exist before the
            // painting options below are applied to them.
            InitializeComponent();
            // Double buffering paints the form's own surface off-screen and then copies it, which
            // reduces flicker when the form redraws; it does not by itself buffer child control
            // windows.
            this.DoubleBuffered=true;
        }

        /// <summary>
        /// Windows Forms reads CreateParams when it creates the window handle, so the extra style
        /// is in place from the first paint; changing it after the handle exists would need the
        /// handle to be recreated.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from the base parameters keeps the styles Form already sets, such as
                // caption and border; the OR adds one bit without clearing others, so an ExStyle
                // of 0x00000100 becomes 0x02000100.
                CreateParams cp = base.CreateParams;
                // With this style Windows paints every descendant window bottom to top in one
                // double-buffered pass, which stops child controls from flickering one by one on
                // forms with many controls.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so it can be compared or concatenated
        /// without a null check; the same holds for the port and share name fields below.
        /// </summary>
        string oldprintingMedia = "";
        /// <summary>
        /// Both command fields have no initializer, so they are null until assigned, and calling a
        /// method on either before then throws NullReferenceException.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        string oldPrinterPort = "";
        string oldShareName = "";

        private System.ComponentModel.IContainer components;
        private Button cmdOk;
        private Label label11;
        private TextBox txtLinesBetweenHeaderBody;
        private ToolTip toolTip1;
        private Label label16;
        private TextBox txtReportSignByLT;
        private Label label15;
        private TextBox txtReportSignByName;
        private TextBox txtReportEoeMsgLab;
        private TextBox txtReportSignedbyName2Lab;
        private CheckBox chkshowVerticalLines;
        private CheckBox chkshowLabReportPatientNo;
        private Button btnClose;
        private ToolTip toolTip2;
        private ToolTip toolTip3;
        private CheckBox chkLabPrintContinously;
        private ToolTip toolTip4;
        private CheckBox chkPrintHeader;
        private Label label2;
        private TextBox txtlabDeptName;
        private CheckBox chkShowDoctorInPrint;
        private CheckBox chkShowSexAge1;
        private Label label26;
        private Label label25;
        private ComboBox cmbPrintingMedia;
        private Label label24;
        private TextBox txtPushPaperUp;
        private TextBox txtPullPaperDown;
        private GroupBox groupBox2;
        private TextBox txtTopMargin;
        private Label label3;
        private TextBox txtLeftMargin;
        private CheckBox chkshowInsuranceInLab;
        private Label label4;
        private TextBox txtPaperWidth;
        private Label label5;
        private TextBox txtAmountWidth;
        private TextBox txtBillCaption;
        private Label label7;
        private CheckBox chkShowSelfInLab;
        private CheckBox chkShowRemarks;
        private CheckBox chkShowTakenBy;
        private TextBox txtLabReportCaption;
        private Label label6;
        private TextBox txtPrinterPort;
        private TextBox txtPrintShareName;
        private LinkLabel lnkHelp;
        private CheckBox chkDos2Usb;
        private TextBox txtFixedLinesLab;
        private Label label21;
        private CheckBox chkLabShowGroupResultDate2Line;
        private TextBox txtLabLinesb4Remarks;
        private TextBox txtBorder2TopMargin;
        private Label label23;
        private TextBox txtBorder2LeftMargin;
        private Label label29;
        private TextBox txtBorder2BottomMargin;
        private Label label28;
        private Label label31;
        private Label label30;
        /// <summary>
        /// These three radio buttons are mutually exclusive only when they share the same parent
        /// container and keep AutoCheck on; checking one then clears the other two.
        /// </summary>
        private RadioButton optBorder0;
        private RadioButton optBorder2;
        private RadioButton optBorder1;
        private Button button1;
        private TextBox txtPatientNameCap;
        private Label label32;
        private CheckBox chkShowDeptInLab;
        private Label label33;
        /// <summary>
        /// The tab control holds two pages, so controls placed on the hidden page still exist and
        /// keep their values while the other page is shown.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TableLayoutPanel tabMain;
        private Label label34;
        private Label label35;
        private TabPage tabPage2;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label40;
        private CheckBox chkPrintResultItemOnlyLab;
        private Label label41;
        private TextBox txtLabLinesb4Signedby;
        private Label label42;
        private CheckBox chkLabShowHzLinesPdf;
        private Button button3;
        private Button button2;
        private Label label43;
        private CheckBox chkShowCustomerLogo;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckBox chkOp;
        private CheckBox chkIp;
        private CheckBox chkExternal;
        private Label label44;
        private CheckBox chkPrintLabSampleTime;
        private CheckBox chkPrintLabReportOnOk;
        private Label label45;
        private TextBox txtSpaceBetweenItemsLab;
        private Label label46;
        private TextBox txtLinesB4PatientLab;
        private TextBox txtCompanyFontSize;
        private TextBox txtWinCaptionFontSizeLab;
        private Label label47;
        private Label label48;
        private Label label20;
        private TextBox txtWinTestGroupFontSizeLab;
        private TextBox txtWinContentFontSizeLab;
        private TextBox txtLinesInPatient2ReferenceLab;
        private TextBox txtLinesInRef2GroupNameLab;
        private Label label14;
        private Label label19;
        private Label label49;
        private Label label50;
        private Label label1;
        private Label label51;
        private TextBox txtLeftMarginLab;
        private TextBox txtTopMarginLab;
        private TextBox txtCol1WidthLab;
        private TextBox txtCol2WidthLab;
        private Label label52;
        private Label label54;
        private Label label55;
        private Label label53;
        private Label label12;
        private Label label13;
        private Label label56;
        private Label label57;
        private TextBox txtCol3WidthLab;
        private TextBox txtCol4WidthLab;
        private TextBox txtPaperWidthLab;
        private TextBox txtAmountWidthLab;
        private TextBox txtColHeaderFontSize;
        private TextBox txtReportContentSize;
        private Label label58;
        private Label label59;
        private CheckBox chkReportContentBold;
        private Label label8;
        private TextBox txtCustomerLogoPosition;
        private Label label9;
        private Label label22;
        private ComboBox cmbFontName;
        private CheckBox chkSeperateRateInGroupTest;
        private CheckBox chkDetailedBillPrint;
        private CheckBox chkLabPrintPaidBalance;
        private Label label17;
        private TextBox txtLabNetTotalCap;
        private CheckBox chkSeperateRateInBillPrint;
        private CheckBox chkLabNormalValueEditable;
        private CheckBox chkNoColumHead;
        private TextBox txtBodyY;
        private Label label18;
        private CheckBox chkPrintSlNo;
        private CheckBox chkShowAddress;
        private Label label27;
        private TextBox txtDfExternalDrName;
        private ComboBox cmbCompColor;
        private ComboBox cmbCapColor;
        private ComboBox cmbTgColor;
        private Label label60;
        private TextBox txt2ndLineSize;
        private ComboBox cmb2ndLineColor;
        private Label label61;
        private Label label62;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// These six text boxes have no caption labels of their own in this code; any pairing with
        /// labels comes from how they are placed in the layout panels.
        /// </summary>
        private TextBox txtCol;
        private TextBox txtCol2;
        private TextBox txtCol3;
        private TextBox txtCol4;
        private TextBox txtCol5;
        private TextBox txtCol6;
        private TextBox txtPatientNoCap;
        private TextBox txtBillNoCaption;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label63;
        private TextBox txtDrCap;
        private Label label64;
        private TextBox txtParticularsCap;
        private CheckBox chkShowSexAge;
        private CheckBox chkShowSexAge2;
        private CheckBox chkShowMobile;
        private TextBox txtVerticalChar;
        private Label label65;
        private CheckBox chkLabWinPrintBill;
        private CheckBox chkLabWinPrintReport;
        private CheckBox chkPrintHeader2;
        private Label label66;
        /// <summary>
        /// A TableLayoutPanel sizes and places its child controls by row and column, so moving a
        /// control between cells changes its position without touching its own Location.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel4;
        private TextBox txtLinesBetweenHeaderBody2;
        private Label label67;
        private Label label69;
        private TextBox txtLinesB4PatientLab2;
        private Label label68;
        private TableLayoutPanel tableLayoutPanel5;
        private TextBox txtLabDefaultAge;
        private Label label10;
        private Label label39;
        private TextBox txtLineAfterDept;
        private Label label70;
    }
}
