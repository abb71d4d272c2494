/*
 * Declares the fields and window setup of a Windows Forms window: three SQL command slots, a
 * progress bar reference, an autocomplete list, four remembered strings, several flags, a
 * two-decimal format string, three runs of integer indices, and the text boxes, grids, radio
 * buttons and print document it works with. All of these are instance fields, so every method of
 * this partial class shares them. The constructor calls InitializeComponent first and then turns
 * on double buffering. The CreateParams override adds an extended window style whenever the handle
 * is created, and both settings affect how the form paints.
 */
using System.Security;

using System.Windows.Forms;

using System.Data.SqlClient;


using System.Drawing.Printing;
using ExcelLibrary.SpreadSheet;

namespace Welsaren
{
    public partial class BarcodeManagement : Form
    {
        /// <summary>
        /// WinForms reads this property each time the form's window handle is created. The override
        /// takes the base parameters and ORs in 0x02000000, the Win32 WS_EX_COMPOSITED extended
        /// style, so Windows paints the form and all its child controls bottom to top through an
        /// off-screen buffer. Using OR keeps every extended style the base already set, which a
        /// plain assignment would drop.
        /// </summary>
        protected override CreateParams CreateParams { get { CreateParams c = base.CreateParams; c.ExStyle |= 0x02000000; return c; } }
        /// <summary>
        /// InitializeComponent runs first, and DoubleBuffered is set afterwards, so its value wins
        /// over anything assigned earlier. DoubleBuffered covers only the form's own surface, while
        /// the composited style above also covers child controls.
        /// </summary>
        public BarcodeManagement()
        {
            InitializeComponent();
            DoubleBuffered = true;

        }

        /// <summary>
        /// None of the three has an initializer, so each stays null until some method assigns it.
        /// Any call that needs one must come after that assignment.
        /// </summary>
        SqlCommand cmdR, cmdW, cmdT;
        /// <summary>
        /// Declared without a value, so it is null until assigned.
        /// </summary>
        ToolStripProgressBar mainPgbar;

        /// <summary>
        /// Created at construction with no items, because the empty braces add nothing. It is
        /// therefore never null and can be used as an AutoCompleteCustomSource before any entries
        /// are added.
        /// </summary>
        private AutoCompleteStringCollection productList = new AutoCompleteStringCollection() { };
        /// <summary>
        /// All four start as empty strings rather than null, so comparing them or reading their
        /// Length cannot throw before a first value is stored.
        /// </summary>
        string oldcommodity = "", oldprintingMedia = "", oldPrinterPort="", oldShareName="";
        /// <summary>
        /// taxesFirm, and barCodeFont two lines below, have no initializer, so both start false.
        /// </summary>
        bool taxesFirm;
        /// <summary>
        /// Composite format with exactly two decimals, rounded: String.Format(fmtStr, 12.5) gives
        /// "12.50" and 3.456 gives "3.46". The decimal separator follows the current culture unless
        /// a format provider is passed.
        /// </summary>
        string fmtStr = "{0:0.00}";
        bool barCodeFont;
        /// <summary>
        /// Starts as an empty string, so it is non-null from construction.
        /// </summary>
        string hideItemControls ="";
        /// <summary>
        /// showAll starts false explicitly, and clickedId has no initializer, so it starts at 0.
        /// </summary>
        bool showAll = false; int clickedId;
        /// <summary>
        /// Both flags start false.
        /// </summary>
        bool gridLoaded = false, formLoaded = false;


        /// <summary>
        /// Three runs of consecutive integers. The first runs from sL = 0 through pih = 1 to bxh =
        /// 41, giving 42 values with no gaps or repeats. The second has sl6 = 0, then names ending
        /// in 6 from imh6 = 1 to cc6 = 8. The third has sL7, which has no initializer and so is 0
        /// as a field default, then names ending in 7 from igh7 = 1 to bh7 = 10. Inserting a name
        /// inside a run means shifting every later value in that run to keep it free of repeats.
        /// </summary>
        int sL = 0, sl6 = 0, sL7, pih = 1, ith = 2, ic = 3, igh = 4, im = 5, pr = 6, wr4 = 7, wr1 = 8, wr2 = 9, wr3 = 10, d1 = 11, pu = 12, ur = 13, rr4 = 14,
            rr1 = 15, rr2 = 16, rr3 = 17, d2 = 18, os1 = 19, osb = 20, ro = 21, ru = 22, sz = 23, cc = 24, ty = 25, mr = 26, cr = 27, fc = 28, sl = 29, ct = 30, bn = 31,
            sd = 32, exf = 33, ex = 34, md = 35, stk = 36, cs = 37, cy = 38, elc = 39, xt = 40, bxh = 41,
           imh6 = 1, igh6 = 2, ic6 = 3, im6 = 4, ig6 = 5, cy6 = 6, sk6 = 7, cc6 = 8, igh7 = 1, pih7 = 2, cc7 = 3, it7 = 4, ip7 = 5, li31 = 6, li32 = 7, li41 = 8, li42 = 9, bh7 = 10;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This and the control fields after it have no initializers, so each is null until
        /// assigned, and touching one earlier throws NullReferenceException.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtStartX2;
        private System.Windows.Forms.ComboBox cmbCommodity;
        private System.Windows.Forms.Label lblCommodity;
        private System.Windows.Forms.TextBox txtCoWidth;
        private System.Windows.Forms.TextBox txtBarHeight;
        private System.Windows.Forms.TextBox txtBarWidth;
        private System.Windows.Forms.TextBox txtStartY;
        private System.Windows.Forms.TextBox txtStartX;
        private System.Windows.Forms.TextBox txtProdWidth;
        private System.Windows.Forms.TextBox txtProdHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.Label lblDelay;
        /// <summary>
        /// opt3 and opt2 are two of four RadioButtons numbered opt1 to opt4, declared out of order:
        /// opt1 follows toolTip1 and opt4 comes near the end.
        /// </summary>
        private System.Windows.Forms.RadioButton opt3;
        private System.Windows.Forms.RadioButton opt2;
        private System.Windows.Forms.TextBox txtLabels;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.TextBox txtNameInPrint;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.ComboBox cmbItemGroup;
        private System.Windows.Forms.Label lblLabels;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Label lblNameInPrint;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblCommodityName;
        private System.Windows.Forms.Button btnPrintZebra;
        private System.Windows.Forms.Button btnExit;
        /// <summary>
        /// One of two DataGridView fields; the other is g6, declared inside the tabMain6 group
        /// further down.
        /// </summary>
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtPrintShare;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPrinterPort;
        private System.Windows.Forms.CheckBox chkDos2Usb;
        private System.Windows.Forms.Button btnPrinterSettings;
        private System.Windows.Forms.LinkLabel lnkHelp;
        private System.Windows.Forms.ComboBox cmbPrintingMedia;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton opt1;
        private System.Windows.Forms.Button btnSaveSettings;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.TableLayoutPanel tabMain;
        private System.Windows.Forms.TableLayoutPanel tabTop;
        private System.Windows.Forms.TableLayoutPanel tabBottom;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCoHeight;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.CheckBox chkPrintMrp;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtMrp;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtItemGroup;
        private System.Windows.Forms.TableLayoutPanel tabBar2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbl1stLine;
        private System.Windows.Forms.Label lblCompLine;
        private System.Windows.Forms.PictureBox pctBar2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbRateType;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TableLayoutPanel tabMain2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbPrinterMfg;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnPrintTvs;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtProdFont;
        private System.Windows.Forms.TextBox txtCoFont;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtSpace3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtLabelSize;
        private System.Windows.Forms.TextBox txtLabelGap;
        private System.Windows.Forms.CheckBox chkUseLabelSize;
        private System.Windows.Forms.TextBox txtSpace2;
        private System.Windows.Forms.Button btnRepairPrinter;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.CheckBox chkBoldPrice;
        private System.Windows.Forms.CheckBox chkBoldBar;
        private System.Windows.Forms.TextBox txtSpace4;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// txtLine31, txtLine32, txtLine41 and txtLine42 each come with three companion text boxes
        /// suffixed f, h and w. Only the 32 and 42 lines also have an X box, txtLine32X and
        /// txtLine42X, declared later.
        /// </summary>
        private System.Windows.Forms.TextBox txtLine31;
        private System.Windows.Forms.TextBox txtLine31f;
        private System.Windows.Forms.TextBox txtLine31h;
        private System.Windows.Forms.TextBox txtLine31w;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TableLayoutPanel tabMain6;
        private System.Windows.Forms.DataGridView g6;
        private System.Windows.Forms.TableLayoutPanel tabTop6;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cmbCommodity6;
        private System.Windows.Forms.TextBox txtItemName6;
        private System.Windows.Forms.RadioButton optInMiddle6;
        private System.Windows.Forms.RadioButton optStartWith6;
        private System.Windows.Forms.Button btnSearch6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtPrintServer;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Button btnInvSearch;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.TextBox txtEntryNo;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtLine32;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtLine32f;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtLine32w;
        private System.Windows.Forms.TextBox txtLine32h;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtLine41h;
        private System.Windows.Forms.TextBox txtLine41w;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txtLine41f;
        private System.Windows.Forms.CheckBox chkBarPrintFudSafety;
        private System.Windows.Forms.TextBox txtLine41;
        private System.Windows.Forms.Label label56;
        /// <summary>
        /// chkBarPrintMfgExp sits beside the two date text boxes that follow it, txtBarExpDate and
        /// txtBarMfgDate, which are plain TextBox fields rather than date pickers.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBarPrintMfgExp;
        private System.Windows.Forms.TextBox txtBarExpDate;
        private System.Windows.Forms.TextBox txtBarMfgDate;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtLine42h;
        private System.Windows.Forms.TextBox txtLine42f;
        private System.Windows.Forms.TextBox txtLine42w;
        private System.Windows.Forms.TextBox txtLine42;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txtSpace5;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox txtLine32X;
        private System.Windows.Forms.TextBox txtLine42X;
        private System.Windows.Forms.CheckBox chkPrintRate;
        /// <summary>
        /// optMrpWithItem, optMrpWithCo and optMrpWithNone (declared further down) are the three
        /// RadioButtons with the optMrp prefix. optRateWithItem, optRateWithCo and optRateWithMrp
        /// form a matching optRate set.
        /// </summary>
        private System.Windows.Forms.RadioButton optMrpWithItem;
        private System.Windows.Forms.RadioButton optMrpWithCo;
        private System.Windows.Forms.Label lblMrp2;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox txtBarLeft;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox txtMrpHeight;
        private System.Windows.Forms.TextBox txtMrpWidth;
        private System.Windows.Forms.TextBox txtMrpFont;
        private System.Windows.Forms.Label lblHelp2;
        /// <summary>
        /// Despite the chk prefix, these two are RadioButton fields, not CheckBox fields. By
        /// default a click checks one of them rather than toggling it, and checking one unchecks
        /// any sibling RadioButton in the same parent container.
        /// </summary>
        private System.Windows.Forms.RadioButton chkPrintProduct;
        private System.Windows.Forms.RadioButton chkPrintCategory;
        private System.Windows.Forms.RadioButton optRateWithMrp;
        private System.Windows.Forms.CheckBox chkPrintBoldName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TextBox txtPrintCodeWithBarPgm;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox txtIcLeft;
        private System.Windows.Forms.CheckBox chkPrintBarcode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.CheckBox chkPrice00;
        private System.Windows.Forms.CheckBox chkPrintCoIn1stLine;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.RadioButton optRateWithItem;
        private System.Windows.Forms.RadioButton optRateWithCo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.RadioButton optMrpWithNone;
        /// <summary>
        /// chkPrintCodeWithBar and chkPrintCodeSeperate are real CheckBox fields, so unlike the
        /// radio buttons above, each can be on or off independently of the other.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrintCodeWithBar;
        private System.Windows.Forms.CheckBox chkPrintCodeSeperate;
        private System.Windows.Forms.CheckBox chkStarInBarLabel;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox txtExpDays;
        private System.Windows.Forms.Button btnItemSearch;
        private System.Windows.Forms.CheckBox chkPrintMic;
        private System.Windows.Forms.TextBox txtRateCap;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.CheckBox chkInclTaxWithMrp;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TableLayoutPanel tabMain66;
        /// <summary>
        /// txtLine11 to txtLine15 and txtLine21 to txtLine25 form two sets of five text boxes. In
        /// the second set txtLine25 is declared before txtLine24, so declaration order does not
        /// follow the numbers.
        /// </summary>
        private System.Windows.Forms.TextBox txtLine11;
        private System.Windows.Forms.Button btnGenericPrint6;
        private System.Windows.Forms.Button btnSaveSettings6;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.TextBox txtLine12;
        private System.Windows.Forms.TextBox txtLine13;
        private System.Windows.Forms.TextBox txtLine14;
        private System.Windows.Forms.TextBox txtLine15;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.TextBox txtLine21;
        private System.Windows.Forms.TextBox txtLine22;
        private System.Windows.Forms.TextBox txtLine23;
        private System.Windows.Forms.TextBox txtLine25;
        private System.Windows.Forms.TextBox txtLine24;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnGenericPrint62;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label81;
        /// <summary>
        /// Two label-count text boxes alongside the generic print buttons above; txtLabels,
        /// declared earlier, is a third, separate field.
        /// </summary>
        private System.Windows.Forms.TextBox txtLabels6;
        private System.Windows.Forms.TextBox txtLabels62;
        private System.Windows.Forms.TextBox TextBox3;
        /// <summary>
        /// The WinForms printing component. Calling Print raises PrintPage once per page, and all
        /// drawn output comes from handlers of that event, so without a PrintPage handler the pages
        /// come out blank.
        /// </summary>
        private System.Drawing.Printing.PrintDocument winPrint2;
        private System.Windows.Forms.Label lblPrinter3;
        private System.Windows.Forms.ComboBox cmbPrinter3;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.TextBox txtAfterMrp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// The last of the opt1 to opt4 RadioButtons.
        /// </summary>
        private System.Windows.Forms.RadioButton opt4;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtBar2Rate;
    }
}
