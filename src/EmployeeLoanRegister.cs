/*
 * Declares the controls and working state of a Windows Forms window for employee loans and
 * releases its component container when the form is disposed. The fields include eight tab pages,
 * several data grids, date pickers, combo boxes and radio buttons, five background workers, three
 * SQL commands and printing objects. None has an initializer, so reference fields stay null and
 * int and bool fields start at 0 and false until something assigns them. Controls on the later tab
 * pages repeat a similar set of inputs under numeric suffixes, so a change to one set may need the
 * matching fields of the other suffixes checked. Dispose follows the standard disposing pattern
 * and must end by calling the base Form.
 */
namespace Welsaren
{
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using System.Windows.Forms;



    public partial class EmployeeLoanRegister : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds components released together with the form; it stays null unless assigned, which
        /// is why Dispose tests it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// A PrintPreviewDialog renders only the PrintDocument assigned to its Document property,
        /// so this dialog and the print document below are separate objects that must be linked
        /// before a preview shows anything.
        /// </summary>
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        /// <summary>
        /// PrintDocument prints page by page: each PrintPage handler must set HasMorePages to true
        /// to be called again, and a page counter kept in a field, such as pageNumber, keeps its
        /// value between runs unless reset.
        /// </summary>
        private System.Drawing.Printing.PrintDocument winPrint;
        /// <summary>
        /// A ToolTip shows text for a control only after SetToolTip has been called for that
        /// control.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Pages of this TabControl are addressed by their order in TabPages, so moving a page in
        /// that collection changes the SelectedIndex that refers to it.
        /// </summary>
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// From here to label12, the fields suffixed 2 form one input set together with gpbChecking
        /// and the Checking buttons: an employee combo, a date picker, time and remarks text boxes
        /// and an employee label.
        /// </summary>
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
        private System.Windows.Forms.ComboBox cmbEmpNo2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnRemoveChecking;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button btnAddChecking;
        private System.Windows.Forms.GroupBox gpbChecking;
        /// <summary>
        /// The fields suffixed 3, with gpbOverChecking and the OverChecking buttons, repeat the
        /// suffix 2 set of employee combo, date, time, remarks and employee label.
        /// </summary>
        private System.Windows.Forms.GroupBox gpbOverChecking;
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
        /// <summary>
        /// The controls from here to label19 carry no suffix that links them to one of the numbered
        /// input sets, so only their types and containers tell them apart.
        /// </summary>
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
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// The fields suffixed 4, with gpbApproval and the Approval buttons, form a third copy of
        /// the same employee, date, time and remarks set.
        /// </summary>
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
        /// <summary>
        /// A ContextMenuStrip appears only on controls whose ContextMenuStrip property refers to
        /// it; toolStripMenuItem1 is its only item declared here.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Button btnEntryNoSearch;
        /// <summary>
        /// The unsuffixed controls from here to btnPdf make up the main input set: entry number,
        /// loan type, employee number, date, amount, period, interest, remarks, a photo and three
        /// grids.
        /// </summary>
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.ComboBox cmbLoanType;
        private System.Windows.Forms.Label lblLoanType;
        private System.Windows.Forms.TextBox txtEntryNo;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox21;
        /// <summary>
        /// Radio buttons that share a parent container uncheck each other automatically, so each
        /// approved and rejected pair gives at most one checked value only while both sit in the
        /// same container.
        /// </summary>
        private System.Windows.Forms.RadioButton optRejected2;
        private System.Windows.Forms.RadioButton optApproved2;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.RadioButton optRejected3;
        private System.Windows.Forms.RadioButton optApproved3;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.RadioButton optRejected4;
        private System.Windows.Forms.RadioButton optApproved4;
        private System.Windows.Forms.TextBox txtEmpNo;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// DateTimePicker.Value is a DateTime that also carries a time of day, so comparing two
        /// picked dates by day alone needs their Date parts.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblDate;
        /// <summary>
        /// A PictureBox keeps a reference to its Image, and assigning a new image does not dispose
        /// the previous one.
        /// </summary>
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.Label lblEmpDetails;
        private System.Windows.Forms.Button cmdEmpNoSearch;
        /// <summary>
        /// Amount, period and interest arrive as TextBox strings, so any calculation has to parse
        /// them and cope with empty or non-numeric text.
        /// </summary>
        private System.Windows.Forms.TextBox txtInterest;
        private System.Windows.Forms.Label lblInterest;
        /// <summary>
        /// CheckBox.Checked is a plain bool, so the two options chkAuto and chkFlat can both be on
        /// at once unless code prevents it.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox chkFlat;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtPeriod;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbEmpNo;
        private System.Windows.Forms.Label lblPreparedBy;
        private System.Windows.Forms.Label lblIt;
        private System.Windows.Forms.Button cmdPlus;
        private System.Windows.Forms.Label lblAm;
        private System.Windows.Forms.TextBox txtSl;
        private System.Windows.Forms.TextBox txtMy;
        private System.Windows.Forms.TextBox txtIa;
        private System.Windows.Forms.TextBox txtPa;
        private System.Windows.Forms.Label lblIc;
        private System.Windows.Forms.Label lblMy;
        private System.Windows.Forms.TextBox txtTt;
        private System.Windows.Forms.Label lblSl;
        private System.Windows.Forms.Button btnChart;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmbMonth;
        private System.Windows.Forms.Label lblLoanDetails;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnPdf;
        /// <summary>
        /// Each BackgroundWorker runs DoWork on a thread-pool thread, where controls must not be
        /// touched; ProgressChanged and RunWorkerCompleted are raised on the creating thread's
        /// synchronization context, which is the place to update the form.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.ComponentModel.BackgroundWorker backgroundWorker3;
        private System.ComponentModel.BackgroundWorker backgroundWorker4;
        private System.ComponentModel.BackgroundWorker backgroundWorker5;
        /// <summary>
        /// A TableLayoutPanel sizes its cells by row and column styles, so a control added to it
        /// needs a free cell or a new row or column.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tabMain;
        private System.Windows.Forms.TableLayoutPanel tabTop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEow;
        /// <summary>
        /// The fields suffixed 5 form an entry-number search set with an employee combo, date,
        /// time, remarks, three grids and three status options that add optPending5 to the approved
        /// and rejected pair.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tabMain5;
        private System.Windows.Forms.TableLayoutPanel tabTop5;
        private System.Windows.Forms.DateTimePicker dtpDate5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbEmpNo5;
        private System.Windows.Forms.Button btnSearch5;
        private System.Windows.Forms.TextBox txtRemarks5;
        private System.Windows.Forms.Label lblEmployee5;
        private System.Windows.Forms.RadioButton optApproved5;
        private System.Windows.Forms.RadioButton optRejected5;
        /// <summary>
        /// With three options in one container, exactly one can be checked once any is chosen, but
        /// none is checked before that.
        /// </summary>
        private System.Windows.Forms.RadioButton optPending5;
        private System.Windows.Forms.TextBox txtTime5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnOk5;
        private System.Windows.Forms.DataGridView g52;
        private System.Windows.Forms.DataGridView g51;
        private System.Windows.Forms.DataGridView g5;
        private System.Windows.Forms.TabPage tabPage6;
        /// <summary>
        /// The fields suffixed 6 form a payment set: entry and transaction numbers, payment mode,
        /// bank, cheque date and status, status date, bank charges, remarks, three grids and edit,
        /// remove, print and clear buttons.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tabMain6;
        private System.Windows.Forms.Button btnSearch6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button btnOK6;
        private System.Windows.Forms.DataGridView g62;
        private System.Windows.Forms.DataGridView g61;
        private System.Windows.Forms.DataGridView g6;
        private System.Windows.Forms.TableLayoutPanel tabTop6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTransactionNo6;
        /// <summary>
        /// A ComboBox reports SelectedIndex -1 and SelectedItem null when nothing is chosen, so
        /// reading a selection must allow for both.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbChequeStatus6;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblTransactionNo6;
        private System.Windows.Forms.DateTimePicker dtpStatusDate6;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtEntryNo6;
        private System.Windows.Forms.ComboBox cmbPaymentMode6;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DateTimePicker dtpDate6;
        private System.Windows.Forms.Label lblEntryNo3;
        private System.Windows.Forms.Button btnEntryNoSearch6;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.DateTimePicker dtpChequeDate6;
        private System.Windows.Forms.Label lblCompany6;
        private System.Windows.Forms.ComboBox cmbBank6;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtBankCharges62;
        private System.Windows.Forms.TextBox txtRemarks6;
        private System.Windows.Forms.Button btnEdit6;
        private System.Windows.Forms.Button btnRemove6;
        private System.Windows.Forms.Button btnPrint6;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtEntryNo5;
        private System.Windows.Forms.Button btnEntryNoSearch5;
        private System.Windows.Forms.Button btnClear5;
        private System.Windows.Forms.Button btnEdit5;
        private System.Windows.Forms.Button btnClear6;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtDd;
        private System.Windows.Forms.TabPage tabPage7;
        /// <summary>
        /// The fields suffixed 7 form a search set with a from and to date pair, a status and a
        /// designation combo, an employee number box, three grids and search and clear buttons.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tabMain7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Button btnSearch7;
        private System.Windows.Forms.Button btnClear7;
        private System.Windows.Forms.DataGridView g72;
        private System.Windows.Forms.DataGridView g71;
        private System.Windows.Forms.DataGridView g7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        /// <summary>
        /// Nothing in a DateTimePicker ties its value to another picker, so a from date later than
        /// the to date is possible input.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpTo7;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cmbStatus7;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.DateTimePicker dtpFrom7;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtEmpNo7;
        private System.Windows.Forms.ComboBox cmbDesignation7;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TabPage tabPage8;
        /// <summary>
        /// The fields suffixed 8 repeat much of the suffix 6 payment set and add loan number,
        /// premium, instalment and amount boxes, chkAuto8 and the grids g8, g81 and g82.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tabMain8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtTransactionNo8;
        private System.Windows.Forms.ComboBox cmbChequeStatus8;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lblTransactionNo8;
        private System.Windows.Forms.DateTimePicker dtpStatusDate8;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtEntryNo8;
        private System.Windows.Forms.ComboBox cmbPaymentMode8;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.DateTimePicker dtpDate8;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.DateTimePicker dtpChequeDate8;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.ComboBox cmbBank8;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox txtBankCharges82;
        private System.Windows.Forms.TextBox txtRemarks8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Button btnOk8;
        private System.Windows.Forms.Button btnEdit8;
        private System.Windows.Forms.Button btnRemove8;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.Button button28;
        private System.Windows.Forms.DataGridView g82;
        private System.Windows.Forms.DataGridView g81;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox txtLoanNo8;
        private System.Windows.Forms.Button btnSearch8;
        private System.Windows.Forms.TextBox txtPremium8;
        private System.Windows.Forms.TextBox txtInstalment8;
        private System.Windows.Forms.TextBox txtAmount8;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.DataGridView g8;
        private System.Windows.Forms.CheckBox chkAuto8;

        private System.Windows.Forms.DataGridViewRow gdr;
        /// <summary>
        /// Like every int field here, these start at 0 until assigned, the same value as the first
        /// row or column index of a grid.
        /// </summary>
        private int g1R;
        private int g1C;
        private int pageNumber;
        private int sl;
        private int sl3;
        private int clickedRow;
        private int clickedId;
        /// <summary>
        /// A ToolStripProgressBar is shown only inside a ToolStrip or StatusStrip, and setting its
        /// Value outside Minimum to Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar mainPgbar;
        /// <summary>
        /// These bools start false, so formLoaded reads false until code sets it.
        /// </summary>
        private bool formLoaded;
        private bool g1Clicked;
        private bool askB4SavingHr;
        private bool listViewActive;
        /// <summary>
        /// These SqlCommand objects live as long as the form, so parameters added to one stay in
        /// its Parameters collection until cleared, and each needs a connection that is open when
        /// it executes.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdW;
        private System.Data.SqlClient.SqlCommand cmdR;
        private System.Data.SqlClient.SqlCommand cmdT;

        /// <summary>
        /// Called with disposing true from Dispose() and false from the finalizer; managed objects
        /// such as the container are released only when disposing is true, because during
        /// finalization they may already have been finalized themselves.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null if never assigned, and calling Dispose on it then would throw
            // NullReferenceException.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in both cases, since Form releases its window handle there and
            // disposes the controls in its Controls collection.
            base.Dispose(disposing);
        }
    }
}
