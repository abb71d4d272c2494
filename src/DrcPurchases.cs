/*
 * Declares the controls and working state of a Windows Forms form, and releases the form's
 * resources when it is disposed. The control fields are grouped under tab pages and table layout
 * panels, and the plain fields hold counters, totals, flags and three SqlCommand objects. Because
 * the class is partial, every declaration of DrcPurchases compiles into one type, so these fields
 * are shared by code in all of its parts. Dispose frees the components container first and then
 * hands off to the Form base class.
 */
#region FILE HEADER
using System.Data.SqlClient;
using System.Windows.Forms;
#endregion
namespace Welsaren {
 public partial class DrcPurchases: Form {
        /// <summary>
        /// Container for non-visual components. Dispose below disposes it, and through it every
        /// component added to it. It can still be null at disposal time, which is why Dispose
        /// checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        int clickedId;
        /// <summary>
        /// Two float fields declared in one statement. As instance fields, both start at 0 until
        /// code in the class assigns them.
        /// </summary>
        float totalReceipts, totalPayments;
        short jih;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private TableLayoutPanel tabMain2;
        private Label label41;
        private TableLayoutPanel tableLayoutPanel14;
        private Button btnAdd7;
        private Button btnEdit7;
        private Button btnNewParticulars7;
        private Button btnRemove7;
        private Button button26;
        private Button bnClear7;
        private Button btnHelp7;
        private TableLayoutPanel tableLayoutPanel24;
        private Label label111;
        private Label label112;
        private TextBox txtAmount7;
        private Button button38;
        private Label label113;
        private Label label115;
        private TextBox txtSl7;
        private DataGridView g7;
        private DataGridView g72;
        private Label label117;
        private TextBox txtPassed7;
        private TextBox txtParticulars7;
        private TextBox txtAcName7;
        private Button btnPrintPymtVoucher7;
        private Button btnPaymentApproval;
        private TableLayoutPanel tableLayoutPanel21;
        private CheckBox chkAuto7;
        private Button btnEntryNo2;
        private Label label107;
        private DateTimePicker dtpDate7;
        private TextBox txtEntryNo7;
        private Label label60;
        private Button btnSearch2;
        private int sl4;
        /// <summary>
        /// The three SqlCommand fields live at form level, not inside a method, so every method of
        /// the class sees the same command objects. Each starts as null until it is assigned.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        private SqlCommand cmdT;
        private TabPage tabPage4;
        private TableLayoutPanel tabMain3;
        private TableLayoutPanel tableLayoutPanel9;
        private Button btnAdd8;
        private Button button4;
        private Button btnClear8;
        private Button btnEdit8;
        private Button btnRemove8;
        private Button btnPrintPymtVoucher8;
        private TableLayoutPanel tableLayoutPanel10;
        private CheckBox chkAuto8;
        private Button btnEntryNo3;
        private Label label24;
        private DateTimePicker dtpDate8;
        private TextBox txtEntryNo8;
        private Label lblEntryNo8;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label27;
        private TextBox txtPayment8;
        private Button cmdPlus3;
        private Label label28;
        private Label label29;
        private DataGridView g32;
        private TextBox txtParticulars8;
        private ComboBox cmbAcName8;
        private DataGridView g3;
        private Label label31;
        private Label lblHelp3;
        private int sl2;
        /// <summary>
        /// The explicit false matches the C# default for bool. A field initialiser runs before the
        /// constructor body, so the flag is already false when construction begins.
        /// </summary>
        private bool formLoaded=false;
        private bool charity;
        private TabPage tabPage0;
        private System.Windows.Forms.ToolStripProgressBar mainPgbar;
        private TableLayoutPanel tabMain0;
        private TableLayoutPanel tabTop0;
        private Button btnX0;
        private Label label33;
        private TextBox txtSl0;
        /// <summary>
        /// Two ints declared in one statement. Like the other int fields of the form, both start at
        /// zero.
        /// </summary>
        private int sl0, sl3;
        private int g0R;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private TextBox txtAcNo0;
        private TextBox txtAcName0;
        private TextBox txtLatex0;
        private TextBox txtDrcRate0;
        private TextBox txtQty0;
        private Label lblApvdAmount0;
        private TextBox txtAmount0;
        private DataGridView g0;
        private Label label44;
        private TextBox txtRate0;
        private TableLayoutPanel tableLayoutPanel8;
        private Button btnAdd0;
        private Button button5;
        private Button btnHelp0;
        private DataGridView g02;
        private Label label45;
        private TextBox txtDayRate0;
        private TabPage tabPage5;
        private TableLayoutPanel tableLayoutPanel12;
        private CheckBox checkBox1;
        private Label label64;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label69;
        private LinkLabel linkLabel1;
        private Label label70;
        private Label label71;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel3;
        private Label label72;
        private Label label73;
        private Label label74;
        private Label label75;
        private Label label76;
        private Label label77;
        private Label label78;
        private TableLayoutPanel tableLayoutPanel16;
        private Label label79;
        private TextBox textBox1;
        private Label label80;
        private Button button6;
        private TextBox textBox2;
        private Label label81;
        private Label label82;
        private Label label83;
        private TableLayoutPanel tableLayoutPanel17;
        private Label label84;
        private Button button7;
        private Label label85;
        private Label label86;
        private Label label87;
        private Label label88;
        private Label label89;
        private Label label90;
        private Label label91;
        private Label label92;
        private Label label93;
        private Label label94;
        private Label label95;
        private Label label96;
        private Label label97;
        private Label label98;
        private Label label99;
        private CheckBox chkPrintVoucherReceipt2;
        private Label label43;
        private Label lblAcReload2;
        private Label lblAcReload;
        private Label lblAcName;
        private Label lblAcName2;
        private LinkLabel linkLabel8;
        private Label lblAcDescription;
        private Label lblAcDescription2;
        private LinkLabel linkLabel7;
        private LinkLabel linkLabel9;
        private Label label46;
        private Label label47;
        private Label lblAcName3;
        private Label label48;
        private Label label49;
        private Label lblAcName4;
        private Label label50;
        private TableLayoutPanel tableLayoutPanel13;
        private Label label51;
        private TextBox txtPrintVoucherReceiptGap;
        private Label label52;
        private Button btnSave;
        private TextBox txtSupPaymentEntriesFrom;
        private Label lblAcReload5;
        private Label lblAcName5;
        private Label lblAcDescription5;
        private TableLayoutPanel tableLayoutPanel15;
        private Label label53;
        private Button button2;
        private Label label54;
        private Label lblAcName6;
        private Label label55;
        private Label label56;
        private Label lblAcName7;
        private Label label57;
        private Label label58;
        private Label lblAcName8;
        private Label label59;
        private Label label61;
        private Label lblAcName9;
        private Label label62;
        private Label label63;
        private Label lblAcName10;
        private Label label65;
        private Button btnSearch0;
        private Button btnRemove0;
        private Button btnEdit0;
        private Button btnAddPlus0;
        private Button btnClear0;
        private Label lblHelp0;
        private Button btnPrint0;
        private DateTimePicker dtpDate0;
        private Label label39;
        private Button btnNewSupplier0;
        private TableLayoutPanel tableLayoutPanel18;
        private Label lblOsBalance3;
        private Label lblTotalPayable3;
        private Label lblOsBalance03;
        private Label lblTotalPayable03;
        private Label lblCustDetails0;
        private Label lblBalance03;
        private Label lblBalance3;
        private Button btnHep3;
        private TableLayoutPanel tabMain4;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label3;
        private DateTimePicker dtpToDate4;
        private ComboBox cmbAcName4;
        private TextBox txtLetter4;
        private Label label4;
        private DateTimePicker dtpFromDate4;
        private CheckBox chkSettled4;
        private CheckBox chkNotSettled4;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btnSearch4;
        private Button button11;
        private TableLayoutPanel tableLayoutPanel4;
        private DataGridView g42;
        private DataGridView g4;

        private TextBox txtLetter8;
        private Button btnLedger8;
        /// <summary>
        /// Follows the standard dispose pattern. disposing is true when the call comes through
        /// Dispose(), and false when it comes from the finalizer, where managed objects such as
        /// components must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Both conditions are needed. The first keeps managed objects out of the finalizer
            // path, and the second covers a form whose components container was never created.
            if(disposing && components != null) {
                components.Dispose();
            }
            // Runs last and on every path, so the base Form can release its window handle and
            // dispose its child controls whether the call came from Dispose() or the finalizer.
            // Leaving it out would keep those resources alive.
            base.Dispose(disposing);
        }
    }//class
}//namespace
