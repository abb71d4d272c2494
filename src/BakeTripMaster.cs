/*
 * Holds the state and control fields of a Windows Forms form, and releases its component container
 * when the form is disposed. Three separate sets of integer column positions each start at zero
 * and give fixed indexes for tabular data. SQL command fields, boolean flags and a progress bar
 * reference are kept as instance state that the form's members share. The many control fields are
 * plain references that start null, and nothing here creates or wires them. Dispose is the only
 * method: it frees the container and then hands off to the base Form's cleanup.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class BakeTripMaster : Form
    {

        /// <summary>
        /// Three SQL command references, including cmdT declared a few lines below, start null.
        /// None is created or executed in this code, so any member that uses them must assign them
        /// first.
        /// </summary>
        SqlCommand cmdR, cmdW;
        /// <summary>
        /// formLoaded, searchActive and changes all start false as bool defaults; chr starts null
        /// and columnNdx starts at zero.
        /// </summary>
        bool formLoaded;
        bool searchActive;
        SqlCommand cmdT;
        bool changes;
        string chr;
        int  columnNdx;
        /// <summary>
        /// A field reference kept apart from the control fields listed below; it stays null until
        /// some member assigns it.
        /// </summary>
        ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Twelve column positions numbered 0 through 11 with no gaps. Because these are constants,
        /// their values are fixed at compile time, so the matching columns must stay in this order.
        /// For example, an index read through am is 7, which picks the eighth column.
        /// </summary>
        const int sl = 0;
        const int ith = 1;
        const int igh = 2;
        const int ic = 3;
        const int it = 4;
        const int qy = 5;
        const int rt = 6;
        const int am = 7;
        const int sk = 8;
        const int ruh = 9;
        const int skh = 10;
        const int ut = 11;

        /// <summary>
        /// A second, separate numbering that restarts at 0 and runs to 7, giving eight positions.
        /// Using a value from the first set here would address a different column: ut is 11, while
        /// ut2 is 6.
        /// </summary>
        const int sl2 = 0;
        const int ith2 = 1;
        const int igh2 = 2;
        const int ic2 = 3;
        const int it2 = 4;
        const int qy2 = 5;
        const int ut2 = 6;
        const int ig2 = 7;

        /// <summary>
        /// A third numbering, again running from 0 through 11. The entry at position 9 is named st,
        /// without the 3 suffix the rest of this set uses.
        /// </summary>
        const int sl3 = 0;
        const int srh3 = 1;
        const int en3 = 2;
        const int bt3 = 3;
        const int tn3 = 4;
        const int it3 = 5;
        const int ut3 = 6;
        const int eq3 = 7;
        const int aq3 = 8;
        const int st = 9;
        const int sd3 = 10;
        const int em3 = 11;


        /// <summary>
        /// The only non-constant field given an explicit initial value; it starts true, while every
        /// other instance field starts at its default.
        /// </summary>
        bool askB4SavingIm = true;

        #region 1-Form Events

        /// <summary>
        /// The container that Dispose releases. It stays null unless assigned, and the null check
        /// in Dispose allows for that.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Control references for buttons, grids, inputs and layout panels. Each is a plain field
        /// that starts null, so a member that touches one before it is assigned would throw a
        /// NullReferenceException.
        /// </summary>
        private Button btnClose;
        private Button btnOk2;
        private DataGridView g2;
        private Button btnClear2;
        private Label lblMfgTrip2;
        private ComboBox cmbMfgTrip2;
        private Button btnRemove2;
        private TextBox txtSl2;
        private Label lblIpFee;
        private Label lblHelpSub;
        private Button btnHelp2;
        private Button btnNewEntry;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TabControl tabControl1;
        private TabPage tabPage3;
        private TabPage tabPage2;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox txtQty2;
        private TextBox txtItem2;
        private TextBox txtCode2;
        private TextBox txtItemGroup2;
        private TextBox txtUnit2;
        private TextBox txtQty22;
        private ComboBox cmbCode2;
        private Label lblItem2;
        private Label label8;
        private Label label9;
        private Label label7;
        private TextBox txtCutOff2;
        private Button btnEdit2;
        private TabPage tabPage1;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        private Button btnAddCon;
        private Button button2;
        private Button btnRemoveCon;
        private Button button4;
        private Button btnClear;
        private Button btnPrint;
        private Button btnEditCon;
        private TableLayoutPanel tableLayoutPanel7;
        private Label lblMfgTrip;
        private ComboBox cmbMfgTrip;
        private Label lblItem;
        private Label lblToStock;
        private Label lblCutOff;
        private TextBox txtFinQty;
        private TextBox txtCutOff;
        private TableLayoutPanel tableLayoutPanel8;
        private TextBox txtQty;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private DataGridView g1;
        private TextBox txtSl;
        private TextBox txtItem;
        private TextBox txtCode;
        private TextBox txtRate;
        private TextBox txtUnit;
        private TextBox txtAmount;
        private Label label22;
        private RadioButton optLc;
        private RadioButton optLastRate;
        private RadioButton optDfRate;
        private TableLayoutPanel tableLayoutPanel9;
        private TableLayoutPanel tableLayoutPanel10;
        private Label lblEmpNo;
        private Label label23;
        private TextBox txtTotal;
        private Label label11;
        private ComboBox cmbRateType;
        private Label label25;
        private TextBox txtFinRate;
        private Label label26;
        private TextBox txtSaleTotal;
        private DataGridView g01;
        private Label label14;
        private TextBox txtVariationPc;
        private Label label24;
        private TextBox txtVariation;
        private Label label27;
        private Label label28;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label15;
        private Button btnConSearch;
        private CheckBox chkAuto;
        private Label label29;
        private TextBox txtEntryNo;
        private TextBox txtRemarks;
        private Label label32;
        private ComboBox cmbStatus;
        private TextBox txtTime;
        private DateTimePicker dtpDate;
        private DateTimePicker dtpFinishDate;
        private TextBox txtFinishTime;
        private ComboBox cmbEmpNo;
        private Label label33;
        private TextBox txtStock;
        private Label label13;
        private TextBox txtToStock;
        private Label lblCurrStock;
        private DataGridView g02;
        private TableLayoutPanel tabMainReport;
        private DataGridView g3;
        private TableLayoutPanel tabTop;
        private Label lblCareOf;
        private Label label12;
        private Label label30;
        private Label label31;
        private ComboBox cmbUser;
        private ComboBox cmbStatus3;
        private DateTimePicker dtpToDate;
        private Label lblEmployee;
        private ComboBox cmbEmpNo3;
        private DateTimePicker dtpFromDate;
        private TableLayoutPanel tableLayoutPanel12;
        private Button btnExporttoExcel;
        private Button button1;
        private Button btnPdfSub;
        private Button btnPdfMain;
        private Panel panel1;
        private Button btnSearch;
        private Button btnSearchReturn;
        private TextBox txtHeading;
        private DataGridView g03;
        private ComboBox cmbMfgTrip3;
        private Label lblMfgTrip3;
        private Button button3;
        private ToolTip toolTip1;
        private TabPage tabPage4;
        private GroupBox fgggggg;
        private TextBox txtDfOutputQty;
        private Label label10;
        private Button button5;
        private Button btnUserSettings;
        private CheckBox chkSingleStageMfgProcess;
        private ComboBox cmbCommodity2;
        private Label label1;
        private ComboBox cmbCommodity;
        private Label lblCommodity;
        private TextBox txtMfgProcessName;
        private Label lblAstName;
        private ComboBox cmbStatus4;
        private Label label34;
        private ComboBox cmbMfgTrip4;
        private Label label35;
        private Label label37;
        private Label label36;
        private Label label38;


        /// <summary>
        /// Follows the standard dispose pattern. The container is released only when disposing is
        /// true, which means an explicit Dispose call rather than finalization. base.Dispose always
        /// runs last, so the Form's own resources are freed after the owned components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed: during finalization other managed objects may already be
            // collected, and the container may never have been assigned.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #endregion
    }
}
