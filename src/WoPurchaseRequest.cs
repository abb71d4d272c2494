/*
 * Declares one part of the form class: the constructor, a window-creation override, and the fields
 * that hold the form's state and its designer controls. The constructor runs InitializeComponent
 * first and only then sets DoubleBuffered. Windows Forms reads the CreateParams override when it
 * creates the window handle, so both painting settings are in place before the form is first
 * drawn. The rest is state: 27 integer constants numbered 0 to 26, grid position trackers, flags
 * and strings with fixed starting values, eight SqlCommand objects built with the form, and
 * control references.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Net.Mail;

namespace Welsaren {
public partial class WoPurchaseRequest : System.Windows.Forms.Form {
    /// <summary>
    /// InitializeComponent runs before anything else, so the controls are set up before
    /// DoubleBuffered changes. C# runs instance field initializers, such as the new SqlCommand
    /// objects and fmtStr, before the constructor body, so they already hold their values when this
    /// body starts.
    /// </summary>
    public WoPurchaseRequest() {
        //
        // Required for Windows Form Designer support
        //
        this.InitializeComponent();
        // DoubleBuffered makes the form paint into an off-screen buffer and then copy the finished
        // image to the screen, which hides partial repaints of the form's own surface. It does not
        // reach child controls, which is why the CreateParams override below adds composited
        // painting as well.
        this.DoubleBuffered = true;
    }
    // Composite painting of the form and its children to reduce flicker
    protected override CreateParams CreateParams {
        get {
            // Starting from the base class's parameters keeps every style, class name and size
            // that Windows Forms has already worked out; building a new CreateParams instead would
            // drop them.
            CreateParams cp = base.CreateParams;
            // The bitwise OR turns on only the 0x2000000 bit (WS_EX_COMPOSITED in the Win32
            // headers) and leaves every other extended style as it was. For example, an ExStyle of
            // 0x10000 becomes 0x2010000, while assigning with = instead of |= would clear the
            // 0x10000 bit.
            cp.ExStyle |= 0x2000000;
            // The getter is read when the window handle is created, so the style applies from the
            // first creation; a change here reaches an existing window only when its handle is
            // recreated.
            return cp;
        }
    }
    
    /// <summary>
    /// The constants take every integer from 0 to 26 exactly once, with no gaps or repeats, so each
    /// name maps to one distinct value and all of them can serve as case labels in the same switch.
    /// Because they are const, their values are copied into each use at compile time. A new
    /// constant must take an unused value, 27 or above, to keep them distinct.
    /// </summary>
    const int sl = 0;
    const int cy = 1;
    const int ic = 2;
    const int qy = 3;
    const int rt = 4;
    const int bh = 5;
    const int ey = 6;
    const int du = 7;
    const int cc = 8;
    const int it = 9;
    const int ut = 10;
    const int am = 11;
    const int tx = 12;
    const int sk = 13;
    const int igh = 14;
    const int bih = 15;
    const int ith = 16;
    const int duh = 17;
    const int ruh = 18;
    const int mch = 19;
    const int fr= 20;
    const int upn = 21;
    const int txh = 22;
    const int mrp = 23;
    const int rth = 24;
    const int ich = 25;
    const int xth = 26;
    /// <summary>
    /// Starts as null, so reading a member of gdr before a row has been assigned to it throws
    /// NullReferenceException.
    /// </summary>
    DataGridViewRow gdr;

    /// <summary>
    /// g1R and g1C start at 0, while prevg1R and prevg1C start at -1. The two pairs therefore begin
    /// unequal, and a comparison between them cannot match until the previous pair is given a
    /// value.
    /// </summary>
    int g1R;
    int g1C;

    int pageNumber;
    /// <summary>
    /// No array is created here, so lnk is null and has no Length until an array is assigned to it.
    /// </summary>
    LinkLabel[] lnk;
    /// <summary>
    /// oldItemCode, oldEntryNo, oldReqRefNo and oldPrnNo start as empty strings rather than null,
    /// so string methods and comparisons on them work before any value is stored.
    /// </summary>
    string oldItemCode = "";
    /// <summary>
    /// Every bool field here and below starts false except showTaxSeperately, which starts true.
    /// enterKeyPressed and changes have no initializer and so take false by default.
    /// </summary>
    bool formLoaded = false;
    bool searchActive = false;
    bool baladiyaFee2Estimate = false;
    bool enterKeyPressed;
    bool listViewActive = false;
    bool medicalStore = false;
    bool searchProductListOnCc = false;

    /// <summary>
    /// A composite format string with one placeholder and the custom pattern 0.00, which writes at
    /// least one integer digit and exactly two decimals. For example, String.Format(fmtStr, 3.456)
    /// gives 3.46, 5 gives 5.00 and 0.5 gives 0.50, using the current culture's decimal separator.
    /// </summary>
    string fmtStr = "{0:0.00}";
    /// <summary>
    /// Set to null explicitly; calling a member on it before a ToolStripProgressBar is assigned
    /// throws NullReferenceException.
    /// </summary>
    ToolStripProgressBar mainPgbar = null;
    /// <summary>
    /// clickedId and noOfOldItems have no initializer and start at 0.
    /// </summary>
    int clickedId;
    int noOfOldItems;
    bool changes;
    bool stc = false;
    string oldEntryNo = "";
    string oldReqRefNo = "";
    string oldPrnNo = "";
    bool showCCcodeInInventoryPages = false;
    bool collectTax = false;
    bool showTaxSeperately = true;
    bool askB4SavingIm = false;
    /// <summary>
    /// astRate is a float starting at 0, so it keeps about seven significant decimal digits. A
    /// value such as 0.1 is stored as the nearest binary fraction, not exactly.
    /// </summary>
    float astRate = 0;
    /// <summary>
    /// ctId holds 1 as a string, not a number, so it compares by string equality and joins to other
    /// strings as text.
    /// </summary>
    string ctId = "1";


    int prevg1C = -1;
    int prevg1R = -1;

    /// <summary>
    /// Each SqlCommand is created with no connection and no command text, and Connection and
    /// CommandText must be set before any Execute call, which otherwise throws
    /// InvalidOperationException. These eight objects live as long as the form, so parameters added
    /// to a command's Parameters collection stay there for its next execution until they are
    /// removed.
    /// </summary>
    SqlCommand cmdW = new SqlCommand();
    SqlCommand cmdR = new SqlCommand();
    SqlCommand cmdIc = new SqlCommand();
    SqlCommand cmdCc = new SqlCommand();
    SqlCommand cmdBn = new SqlCommand();
    SqlCommand cmdTx = new SqlCommand();
    SqlCommand cmdCgc = new SqlCommand();
    SqlCommand cmdT = new SqlCommand();

    /// <summary>
    /// Like every control field in this part, components has no initializer and holds null until
    /// something assigns it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.DataGridView g1;

    #region Windows Form Designer generated code

    /// <summary>
    /// The declarations that follow include parallel sets that differ only by a numeric suffix from
    /// 2 to 6: a remarks box, time box, date picker, employee combo box, employee label and an
    /// approved/rejected radio pair. An unsuffixed remarks box, time box, date picker, employee
    /// combo box and employee label appear further down.
    /// </summary>
    private System.Windows.Forms.ListView lvwDetails;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label lblSl;
    private System.Windows.Forms.TextBox txtSl;
    private System.Windows.Forms.Label lblIc;
    private System.Windows.Forms.TextBox txtIc;
    private System.Windows.Forms.Label lblCy;
    private System.Windows.Forms.TextBox txtCy;
    private System.Windows.Forms.Label lblAm;
    private System.Windows.Forms.TextBox txtAm;
    private System.Windows.Forms.Label lblDu;
    private System.Windows.Forms.Label lblRt;
    private System.Windows.Forms.TextBox txtDu;
    private System.Windows.Forms.TextBox txtRt;
    private System.Windows.Forms.Label lblQy;
    private System.Windows.Forms.TextBox txtQy;
    private System.Windows.Forms.TextBox txtIt;
    private System.Windows.Forms.Label lblIt;
    private System.Windows.Forms.GroupBox g1Box;
    private System.Windows.Forms.Button cmdPlus;
    private System.Windows.Forms.Label lblUt;
    private System.Windows.Forms.TextBox txtUt;
    private System.Windows.Forms.Button btnSearch;
    private System.Windows.Forms.Label lblEntryNo;
    private System.Windows.Forms.TextBox txtEntryNo;
    private System.Windows.Forms.CheckBox chkShowPrn;
    private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    private System.Drawing.Printing.PrintDocument winPrint;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.CheckBox chkExpired;

    private System.Windows.Forms.TabControl tab;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.Label lblDetails2;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.TextBox txtRemarks2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox txtTime2;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button btnEditChecking;
    private System.Windows.Forms.Label lblEmployee2;
    private System.Windows.Forms.DateTimePicker dtpDate2;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.ComboBox cmbEmpNo2;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Button btnRemoveChecking;
    private System.Windows.Forms.Button button4;
    private System.Windows.Forms.Button button6;
    private System.Windows.Forms.Button btnAddChecking;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.GroupBox gpbChecking;
    private System.Windows.Forms.GroupBox gpbOverChecking;
    private System.Windows.Forms.Button button13;
    private System.Windows.Forms.Button btnAddOverChecking;
    private System.Windows.Forms.Button button15;
    private System.Windows.Forms.Button btnRemoveOverChecking;
    private System.Windows.Forms.Button button17;
    private System.Windows.Forms.Button btnEditOverChecking;
    private System.Windows.Forms.GroupBox groupBox12;
    private System.Windows.Forms.TextBox txtRemarks3;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.TextBox txtTime3;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Label lblEmployee3;
    private System.Windows.Forms.DateTimePicker dtpDate3;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.ComboBox cmbEmpNo3;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.GroupBox groupBox11;
    private System.Windows.Forms.Label lblDetails3;
    private System.Windows.Forms.DataGridView dataGridView2;
    private System.Windows.Forms.GroupBox groupBox8;
    private System.Windows.Forms.Button button5;
    private System.Windows.Forms.Button button8;
    private System.Windows.Forms.Button button9;
    private System.Windows.Forms.Button button10;
    private System.Windows.Forms.Button button11;
    private System.Windows.Forms.Button button12;
    private System.Windows.Forms.GroupBox groupBox9;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.GroupBox groupBox10;
    private System.Windows.Forms.TextBox textBox3;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.TextBox textBox4;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.DateTimePicker dateTimePicker2;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.ComboBox comboBox2;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.TabPage tabPage4;
    private System.Windows.Forms.GroupBox groupBox14;
    private System.Windows.Forms.Label lblDetails4;
    private System.Windows.Forms.TabPage tabPage5;
    private System.Windows.Forms.GroupBox groupBox15;
    private System.Windows.Forms.Label lblDetails5;
    private System.Windows.Forms.GroupBox gpbApproval;
    private System.Windows.Forms.Button button19;
    private System.Windows.Forms.Button btnAddApproval;
    private System.Windows.Forms.Button button21;
    private System.Windows.Forms.Button btnRemoveApproval;
    private System.Windows.Forms.Button button23;
    private System.Windows.Forms.Button btnEditApproval;
    private System.Windows.Forms.GroupBox groupBox16;
    private System.Windows.Forms.TextBox txtRemarks4;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.TextBox txtTime4;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.Label lblEmployee4;
    private System.Windows.Forms.DateTimePicker dtpDate4;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.ComboBox cmbEmpNo4;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.GroupBox gpbPassing;
    private System.Windows.Forms.Button button25;
    private System.Windows.Forms.Button btnAddPassed;
    private System.Windows.Forms.Button button27;
    private System.Windows.Forms.Button btnRemovePassed;
    private System.Windows.Forms.Button button29;
    private System.Windows.Forms.Button btnEditPassed;
    private System.Windows.Forms.GroupBox groupBox17;
    private System.Windows.Forms.TextBox txtRemarks5;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.TextBox txtTime5;
    private System.Windows.Forms.Label label38;
    private System.Windows.Forms.Label lblEmployee5;
    private System.Windows.Forms.DateTimePicker dtpDate5;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.Label label41;
    private System.Windows.Forms.ComboBox cmbEmpNo5;
    private System.Windows.Forms.Label label42;
    private System.Windows.Forms.Button cmdPlus2;
    private System.Windows.Forms.GroupBox gpbControlPanel1;
    private System.Windows.Forms.GroupBox groupBox20;
    /// <summary>
    /// optCritical, optUrgent and optNormal are three separate RadioButton fields. Windows Forms
    /// makes radio buttons mutually exclusive only among those that share the same parent
    /// container.
    /// </summary>
    private System.Windows.Forms.RadioButton optCritical;
    private System.Windows.Forms.RadioButton optUrgent;
    private System.Windows.Forms.RadioButton optNormal;
    private System.Windows.Forms.Button btnClear;
    private System.Windows.Forms.TextBox txtRemarks;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtTime;
    private System.Windows.Forms.Label lblTime;
    private System.Windows.Forms.Button btnEdit;
    private System.Windows.Forms.Label lblEmployee;
    private System.Windows.Forms.DateTimePicker dtpDate;
    private System.Windows.Forms.Label lblDate;
    private System.Windows.Forms.Label label48;
    private System.Windows.Forms.Button btnPDF;
    private System.Windows.Forms.ComboBox cmbEmpNo;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.TextBox txtTotal;
    private System.Windows.Forms.Button btnRemove;
    private System.Windows.Forms.Button btnPatientDetails;
    private System.Windows.Forms.Label lblFee;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.Label lblRequestNo;
    private System.Windows.Forms.Label lblJobDetails;
    private System.Windows.Forms.ComboBox cmbJobNo;

    private System.Windows.Forms.Label lblJobNo;
    private System.Windows.Forms.ComboBox cmbRequestNo;
    private System.Windows.Forms.Label lblLocation;
    private System.Windows.Forms.ComboBox cmbLocation;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    private System.Windows.Forms.ListView lvwWorkOrder;
    private System.Windows.Forms.Button btnHelp;
    private System.Windows.Forms.GroupBox groupBox23;
    /// <summary>
    /// Each optApprovedN field is declared next to an optRejectedN field with the same suffix, for
    /// suffixes 2 through 6.
    /// </summary>
    private System.Windows.Forms.RadioButton optRejected2;
    private System.Windows.Forms.RadioButton optApproved2;
    private System.Windows.Forms.GroupBox groupBox22;
    private System.Windows.Forms.RadioButton optRejected3;
    private System.Windows.Forms.RadioButton optApproved3;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton optRejected4;
    private System.Windows.Forms.RadioButton optApproved4;
    private System.Windows.Forms.GroupBox groupBox7;
    private System.Windows.Forms.RadioButton optRejected5;
    private System.Windows.Forms.RadioButton optApproved5;
    private System.Windows.Forms.TabPage tabPage6;
    private System.Windows.Forms.GroupBox gpbStoreClearance;
    private System.Windows.Forms.Button button20;
    private System.Windows.Forms.Button btnAddStoreClearance;
    private System.Windows.Forms.Button btnClose6;
    private System.Windows.Forms.Button btnRemoveStoreClearance;
    private System.Windows.Forms.Button button28;
    private System.Windows.Forms.Button btnEditStoreClearance;
    private System.Windows.Forms.GroupBox groupBox18;
    private System.Windows.Forms.GroupBox groupBox21;
    private System.Windows.Forms.RadioButton optRejected6;
    private System.Windows.Forms.RadioButton optApproved6;
    private System.Windows.Forms.TextBox txtRemarks6;
    private System.Windows.Forms.Label label45;
    private System.Windows.Forms.TextBox txtTime6;
    private System.Windows.Forms.Label label46;
    private System.Windows.Forms.Label lblEmployee6;
    private System.Windows.Forms.DateTimePicker dtpDate6;
    private System.Windows.Forms.Label label49;
    private System.Windows.Forms.Label label50;
    private System.Windows.Forms.ComboBox cmbEmpNo6;
    private System.Windows.Forms.Label label51;
    private System.Windows.Forms.GroupBox groupBox13;
    private System.Windows.Forms.Label lblDetails6;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.Button button7;
    private System.Windows.Forms.Button button14;
    private System.Windows.Forms.Button button16;
    private System.Windows.Forms.Button button18;
    private System.Windows.Forms.GroupBox groupBox19;
    private System.Windows.Forms.RadioButton radioButton3;
    private System.Windows.Forms.RadioButton radioButton4;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox textBox2;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.DateTimePicker dateTimePicker1;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.Label label43;
    private System.Windows.Forms.CheckBox chkAuto;
    private System.Windows.Forms.Button cmdRefNoSearch;
    private System.Windows.Forms.TextBox txtReqRefNo;
    private System.Windows.Forms.Label lblRefNo;
    private System.Windows.Forms.DateTimePicker dtpDeliveryDate;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckBox chkFull;
    private System.Windows.Forms.Label lblSupplierType;
    private System.Windows.Forms.ComboBox cmbCustomerType;
    private System.Windows.Forms.ComboBox cmbSupplier;
    private System.Windows.Forms.Label lblSupplier;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.ComboBox cmbReason;
    private System.Windows.Forms.TextBox txtLines1;
    private System.Windows.Forms.CheckBox chkAsap;
    private System.Windows.Forms.CheckBox chkPrintDate2;
    private System.Windows.Forms.CheckBox chkPrintDate5;
    private System.Windows.Forms.Button btnMasters;
    private System.Windows.Forms.Label lblHeading;
    private System.Windows.Forms.TextBox txtHeading;
    private System.Windows.Forms.TextBox txtLines2;
    private System.Windows.Forms.TabPage tabPage7;
    private System.Windows.Forms.Button btnNewAssignment;
    /// <summary>
    /// optItemCode and optCatelogCode are two RadioButton fields declared next to txtCc and lblCc;
    /// as with the other radio buttons, they exclude each other only if they share a parent
    /// container.
    /// </summary>
    private System.Windows.Forms.RadioButton optItemCode;
    private System.Windows.Forms.RadioButton optCatelogCode;
    private System.Windows.Forms.TextBox txtCc;
    private System.Windows.Forms.Label lblCc;
    private System.Windows.Forms.Label lblLogOn;
    private System.Windows.Forms.Label lblHelp;
    private System.Windows.Forms.Label lblHover;

    #endregion

}
}
