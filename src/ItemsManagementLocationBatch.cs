/*
 * Defines a Windows Forms form whose fields hold SQL commands, state flags, counters, the form's
 * controls and fixed column indices for two grids and a list of batch details. The constructor
 * builds the controls and turns on double buffering. The CreateParams override adds composited
 * painting to the window's extended style. Both settings cut flicker while the many controls
 * redraw.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class ItemsManagementLocationBatch : Form
    {
        /// <summary>
        /// These five commands are declared but not created here, so each stays null until
        /// something assigns it.
        /// </summary>
        SqlCommand cmdR;
        SqlCommand cmdW;
        SqlCommand cmdBhNos;
        SqlCommand cmdMfg;
        SqlCommand cmdT;
        private ToolStripProgressBar mainPgbar;
        /// <summary>
        /// These three flags default to false until they are set.
        /// </summary>
        bool formLoaded;
        bool gridLoaded;
        bool listViewActive;

        int sl;

        int clickedId;
        int sl6;
        int sl2 = 0;

        /// <summary>
        /// Unlike the other flags, this one starts true.
        /// </summary>
        bool g1Clicked = true;
        private System.ComponentModel.IContainer components;

        private ComboBox cmbCommodity;
        private Label lblCommodity;
        private Label lblCode;
        private TextBox txtCode;
        private Label lblCategory;
        private ComboBox cmbItemGroup;
        private TextBox txtItemName;
        private Label lblItemName;
        private Button btExit;
        private ToolTip toolTip1;
        private Label lblCoCommision;
        private TextBox txtCoCommision;
        private Label lblCompulsory;
        private ComboBox cmbLocation;
        private Label lblOpStockSub;
        private TextBox txtOpStockSub;
        private Label lblOpStockA;
        private TextBox txtOpStockA;
        private Button btnOK;
        private DataGridView g2;
        private TextBox txtMfg;
        private Label lblMfg;
        private Label lblBh;
        private TextBox txtBh;
        private TextBox txtEy;
        private Label lblEy;
        private ListView lvwMfg;
        private TextBox txtSl;
        private Label label2;
        private Button btnclose;
        private Label lblHelp2;
        private TextBox txtSp2W;
        private TextBox txtSp3W;
        private TextBox txtMrp;
        private Label lblMrp;
        private Button btnPlus;
        private Button btnRemoveBatchNo;
        private Label lblMfgCodeHelp;
        private Button btnBatchMaster;
        private Button btnMasters;
        private DataGridView g1;
        private Label label3;
        private TextBox txtCurStockA;
        private Label lblHelp1;
        private Button btnHelp;
        private Label lblCategoryEg;
        private Label lblCommodityEg;
        private Label lblProductNameEg;
        private Label lblMwp;
        private Label lblRatehelp;
        private Label lblClose;
        private ComboBox cmbRackNo;
        private Label lblRackNo;
        private Button btnRackNo;
        private TextBox txtMwp;
        private TextBox txtSp1W;
        private Label lblRate;
        private TableLayoutPanel tabMain;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tabBottom;
        private Panel panel2;
        private Panel panel3;
        private TableLayoutPanel tabBottom2;
        private Label label9;
        private TextBox txtItemGroup;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private TextBox txtActive;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TextBox txtSp1;
        private TextBox txtSp4W;
        private Label lblRate3;
        private Label lblRate4;
        private CheckBox chkActiveOnly;
        private TextBox txtMinStock;
        private TextBox txtSp4;
        private TextBox txtSp3;
        private TextBox txtSp2;
        private TextBox txtValue;
        private Button btnChangeBatchNo;
        private CheckBox chkOpStock;
        private Label lblLogOn;
        private LinkLabel linkLabel1;
        private Label lblOpeningBalDate;
        private TabPage tabPage3;
        private TableLayoutPanel tabMain6;
        private DataGridView g6;
        private TableLayoutPanel tabTop6;
        private Label label35;
        private Label label37;
        private ComboBox cmbCommodity6;
        private TextBox txtItemName6;
        private RadioButton optInMiddle6;
        private RadioButton optStartWith6;
        private Button btnSearch6;
        private Button button7;
        private TextBox txtPartNo;
        private Label lblFreshOsA;
        private TextBox txtFreshOsA;
        private CheckBox chkUpdateRate1FromRate2;
        private Label label4;
        private GroupBox groupBox1;
        private TextBox txtColumnOffset;
        private Button btnSveSettings;
        private TableLayoutPanel tableLayoutPanel3;
        private LinkLabel lblRate2;
        private Button button1;
        private TextBox txtExpired;
        private Label label7;
        private Label label5;
        private Label lblPurRate;
        private TextBox txtPurRate;
        private Button btnFindOpStock;
        private CheckBox chkEnableCurrStock;

        /// <summary>
        /// The collection is created empty with the form, so it can be bound as an autocomplete
        /// source before any names are added.
        /// </summary>
        AutoCompleteStringCollection makerList = new AutoCompleteStringCollection();

        /// <summary>
        /// This composite format always shows two decimal places: 3.456 becomes "3.46" and 5
        /// becomes "5.00".
        /// </summary>
        private string fmtStr = "{0:0.00}";

        string hideItemControls = "";

        //------------------------------
        //g 1  columns position named - pih=part_no_header, ic=itemc, igh=itemgrouph, im=itemm, shl=stockholdeditems
        int pih = 1;
        /// <summary>
        /// These g1 indices run from 1 to 14 with no gaps, and column 0 has no named index.
        /// Inserting a grid column means shifting every index after it.
        /// </summary>
        int ic = 2;
        int igh = 3;
        int im = 4;
        int shl = 5;
        int os = 6;
        int sb = 7;
        int va = 8;
        int ro = 9;
        int pu = 10;
        int ruh = 11;
        int ru = 12;
        int cc = 13;
        int cs = 14;

        //g 6  columns position named
        int imh6 = 1;
        /// <summary>
        /// The g6 indices run from 1 to 8, so column 0 has no named index here either.
        /// </summary>
        int igh6 = 2;
        int ic6 = 3;
        int im6 = 4;
        int ig6 = 5;
        int cy6 = 6;
        int sk6 = 7;
        int cc6 = 8;

        //lvmakers  columns position named - bh=BatchNo, ey=expiry, os=Os, osf=Os formatted, sb=Sale because column is empty, csk=CurStock, mf=makerName
        int bh = 1;
        /// <summary>
        /// The batch-detail indices run from 1 to 26 with no gaps. os (6) and sb (7) already name
        /// g1 columns, so os2 and sb2 are used here, where the same data sits at 3 and 5.
        /// </summary>
        int ey = 2;
        int os2 = 3;
        int osf = 4;
        int sb2 = 5;
        int csk = 6;
        int mf = 7;
        int mwp = 8;
        int mrp = 9;
        int spw = 10;
        int spw2 = 11;
        int spw3 = 12;
        int spw4 = 13;
        int sp = 14;
        int sp2 = 15;
        int sp3 = 16;
        int sp4 = 17;
        int atv = 18;
        int pr2 = 19;// new because in tSaleBatch is sp1 rate is pr2
        int vl = 20;// new because in tSaleBatch is value is vl

        /// <summary>
        /// These six indices continue the same sequence after vl (20). Moving any earlier column
        /// shifts these as well.
        /// </summary>
        int bih = 21;
        int bhp = 22;
        int mfp = 23;
        int bhh = 24;
        int csh = 25;
        int mfh = 26;

        //------------------------------

        public ItemsManagementLocationBatch()
        {
            // The controls must be built before DoubleBuffered is set, so that the setting applies
            // to the finished form.
            InitializeComponent();
            // DoubleBuffered paints the form through an off-screen buffer, so partial redraws do
            // not flicker on screen.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Windows Forms reads CreateParams when it creates the window handle. A change here only
        /// affects windows created after it.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from the base parameters keeps the standard form styles. Only the
                // extended style gains a bit.
                CreateParams c = base.CreateParams;
                // The OR keeps the base extended styles and adds WS_EX_COMPOSITED. With this
                // style, Windows paints all child controls together in one double-buffered pass,
                // which stops grids and panels from flickering during resize.
                c.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return c;
            }
        }
    }
}
