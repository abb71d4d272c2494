/*
 * Declares the state and the control references of a partial Windows Forms form, and sets up how
 * it paints. The constructor builds the controls and double-buffers the form's own surface. The
 * CreateParams override adds composited painting for the whole window, so child controls are drawn
 * off-screen too.
 */
using System.Windows.Forms;

namespace Welsaren {
  public partial class TransactionSummary : Form {
    /// <summary>
    /// Ten distinct constants numbered 1 through 10 in declaration order.
    /// </summary>
    private const int tp2 = 1, en2 = 2, rp2 = 3, py2 = 4, nb2 = 5, pc2 = 6, dc2 = 7, ex2 = 8, ex22 = 9, rd2 = 10;
    /// <summary>
    /// Starts at -1, which no row can have, since grid row indexes begin at 0.
    /// </summary>
    int clickedrow = -1;
    private System.Data.SqlClient.SqlCommand cmdR, cmdW, cmdT;
    private ToolStripProgressBar mainPgbar;
    private short ach;
    bool formLoaded;
    bool jewellery;
    /// <summary>
    /// Composite format strings: with 3.14159, fmtStr gives "3.14" and fmtStrd gives "3.142".
    /// </summary>
    private string fmtStr = "{0:0.00}";
    private string fmtStrd = "{0:0.000}";
    string pdc = ""; string currCollDate = "";
    /// <summary>
    /// sL2 has no initializer, so as a field it starts at 0.
    /// </summary>
    short sL1 = 1, sL2;
    string selectedService = "";
    /// <summary>
    /// Two groups of numbers on one line: ac, dr1, cr1 and ba run 2 to 5, and dt, en, dr2, cr2 and
    /// eb run 1 to 5.
    /// </summary>
    short ac = 2, dr1 = 3, cr1 = 4, ba = 5, dt = 1, en = 2, dr2 = 3, cr2 = 4, eb = 5;
    int rowCount1; int rowCount2;

    private System.ComponentModel.IContainer components;
    private DateTimePicker dtpFrom;
    private DateTimePicker dtpTo;
    private DataGridView g1;
    private Button btnSearch;
    private Button btnClose;
    private DataGridView g13;
    private Label label2;
    private Label label3;
    private ComboBox cmbUser;
    private DataGridView g12;
    private DataGridView g14;
    private Label label1;
    private ComboBox cmbCategory;
    private Button btnPdfMain;
    private Button btnPdfSub;
    private Button btnPrinterSettings;
    private CheckBox chkDebitTeam;
    private ToolTip toolTip1;
    private CheckBox chkShowOpBalance;
    private Button btnHelp;
    private TableLayoutPanel tableLayoutPanel2;
    private TableLayoutPanel tabMain;
    private TableLayoutPanel tableLayoutPanel3;
    private Label label4;
    private Panel panel1;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private TableLayoutPanel tabMain2;
    private TableLayoutPanel tableLayoutPanel4;
    private Button button1;
    private Button btnSearch2;
    private Button button3;
    private Button btnPdfMain2;
    private Button button5;
    private Button btnPdfSub2;
    private TableLayoutPanel tableLayoutPanel5;
    private CheckBox chkRunningCbMethod;
    private Label label5;
    private DateTimePicker dtpFrom2;
    private ComboBox cmbCategory2;
    private Label label6;
    private DateTimePicker dtpTo2;
    private ComboBox cmbUser2;
    private Label label7;
    private Label label8;
    private DataGridView g23;
    private Panel panel2;
    private CheckBox checkBox2;
    private DataGridView g2;
    private DataGridView g22;
    private DataGridView g24;
    private Label label9;
    private Button btnXLMain;
    private Button btnXLSub;
    private Button btnXLMain2;
    private Button btnXLSub2;
    private TabPage tabPage3;
    private TableLayoutPanel tabMain3;
    private TableLayoutPanel tableLayoutPanel6;
    private Button button2;
    private Button button6;
    private Button btnPdfMain3;
    private Button button8;
    private Button btnPdfSub3;
    private Button btnXLMain3;
    private Button btnXLSub3;
    private DataGridView g33;
    private Panel panel3;
    private DataGridView g3;
    private DataGridView g32;
    private DataGridView g34;
    private Label label14;
    private TabPage tabPage4;
    private TableLayoutPanel tableLayoutPanel1;
    private Label label10;
    private TextBox txtOpCashBalance;
    private Button btnOK2;
    private TabPage tabPage5;
    private TableLayoutPanel tabMain5;
    private TableLayoutPanel tableLayoutPanel9;
    private Label label11;
    private DateTimePicker dtpFrom5;
    private DateTimePicker dtpTo5;
    private ComboBox cmbUser5;
    private Label label13;
    private Label label15;
    private Panel panel4;
    private DataGridView g5;
    private Button btnSearch5;
    private Label label12;
    private Button button4;
    private CheckBox chkCloseLogin2;
    private Button btnCloseLogin2;

    public TransactionSummary() {
      InitializeComponent();
      // Set after InitializeComponent. Form.DoubleBuffered covers only the form's own painting,
      // not its child controls.
      this.DoubleBuffered = true;
    }

    /// <summary>
    /// Windows Forms reads CreateParams when it creates the window handle, so the extra style
    /// applies from the moment the handle is created.
    /// </summary>
    protected override CreateParams CreateParams {
      get {
        // Starts from the base parameters and ORs in one bit, so every other style already set is
        // kept.
        var parms = base.CreateParams;
        parms.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
        return parms;
      }
    }
  }
}
