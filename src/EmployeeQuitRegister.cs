/*
 * Declares the control fields and a few state fields for a Windows Forms window, and overrides
 * Dispose so that the component container is released along with the form. Seven TabPage fields
 * are declared next to the controls. The numeric suffixes 2 to 5 each repeat one set of fields: an
 * employee combo box, an employee label, a date picker, time and remarks text boxes, and an
 * approve/reject radio pair. The suffix 7 fields group a from/to date pair, a status combo box, a
 * search button and a grid. The trailing int, string and bool fields keep values for the lifetime
 * of one form instance.
 */
#region

using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Windows.Forms;

#endregion

namespace Welsaren {
    public partial class EmployeeQuitRegister : Form {
        /// <summary>
        /// Holds components that are not child controls. Dispose releases this container and
        /// everything added to it. The field can stay null, so Dispose checks it before use.
        /// </summary>
        private IContainer components;
        private PrintPreviewDialog printPreviewDialog1;
        private PrintDocument winPrint;
        private ToolTip toolTip1;
        private TabControl tab;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private GroupBox groupBox5;
        private Label lblDetails2;
        private GroupBox groupBox6;
        private TextBox txtRemarks2;
        private Label label4;
        private TextBox txtTime2;
        private Label label5;
        private Button btnEditChecking;
        private Label lblEmployee2;
        private DateTimePicker dtpDate2;
        private Label label9;
        private Label label10;
        private ComboBox cmbEmpNo2;
        private Label label12;
        private Button btnRemoveChecking;
        private Button button6;
        private Button btnAddChecking;
        private Label label3;
        private GroupBox groupBox7;
        private DataGridView dataGridView1;
        private GroupBox groupBox13;
        private Button btnAddOverChecking;
        private Button button15;
        private Button btnRemoveOverChecking;
        private Button button17;
        private Button btnEditOverChecking;
        private DataGridView dataGridView3;
        private GroupBox groupBox12;
        private TextBox txtRemarks3;
        private Label label21;
        private TextBox txtTime3;
        private Label label24;
        private Label lblEmployee3;
        private DateTimePicker dtpDate3;
        private Label label26;
        private Label label27;
        private ComboBox cmbEmpNo3;
        private Label label28;
        private GroupBox groupBox11;
        private Label lblDetails3;
        private DataGridView dataGridView2;
        private GroupBox groupBox8;
        private Button button5;
        private Button button8;
        private Button button9;
        private Button button10;
        private Button button11;
        private Button button12;
        private GroupBox groupBox9;
        private Label label6;
        private GroupBox groupBox10;
        private TextBox textBox3;
        private Label label13;
        private TextBox textBox4;
        private Label label14;
        private Label label15;
        private DateTimePicker dateTimePicker2;
        private Label label16;
        private Label label17;
        private ComboBox comboBox2;
        private Label label18;
        private Label label19;
        private TabPage tabPage4;
        private GroupBox groupBox14;
        private Label lblDetails4;
        private TabPage tabPage5;
        private GroupBox groupBox18;
        private Button button19;
        private Button btnAddApproval;
        private Button button21;
        private Button btnRemoveApproval;
        private Button button23;
        private Button btnEditApproval;
        private DataGridView dataGridView4;
        private GroupBox groupBox16;
        private TextBox txtRemarks4;
        private Label label31;
        private TextBox txtTime4;
        private Label label32;
        private Label lblEmployee4;
        private DateTimePicker dtpDate4;
        private Label label34;
        private Label label35;
        private ComboBox cmbEmpNo4;
        private Label label36;
        private GroupBox gpbFinalApproval;
        private Button btnAddPassed;
        private Button button27;
        private Button btnRemovePassed;
        private Button btnEditPassed;
        private GroupBox groupBox17;
        private TextBox txtRemarks5;
        private Label label37;
        private TextBox txtTime5;
        private Label label38;
        private Label lblEmployee5;
        private DateTimePicker dtpDate5;
        private Label label40;
        private Label label41;
        private ComboBox cmbEmpNo5;
        private Label label42;
        private Button cmdEntryNoSearch;
        private TextBox txtRemarks;
        private Label lblRemarks;
        private ComboBox cmbLeaveName;
        private Label label1;
        private ComboBox cmbReason;
        private Label lblReason;
        private TextBox txtEntryNo;
        private Label label20;
        private DateTimePicker dtpWefDate;
        private Label label22;
        private Button btnEdit;
        private Button btnRemove;
        private Button btnAdd;
        /// <summary>
        /// g1 is a grid separate from the numbered dataGridView fields and from g7.
        /// </summary>
        private DataGridView g1;
        private Button button2;
        private GroupBox groupBox21;
        /// <summary>
        /// Each suffix from 2 to 5 has one optApproved/optRejected pair, declared next to the
        /// employee, date, time and remarks fields with the same suffix.
        /// </summary>
        private RadioButton optRejected2;
        private RadioButton optApproved2;
        private GroupBox groupBox22;
        private RadioButton optRejected3;
        private RadioButton optApproved3;
        private GroupBox groupBox23;
        private RadioButton optRejected4;
        private RadioButton optApproved4;
        private GroupBox groupBox24;
        private RadioButton optRejected5;
        private RadioButton optApproved5;
        private TextBox txtEmpNo;
        private Label label25;
        private DateTimePicker dtpDate;
        private Label label2;
        private PictureBox picPhoto;
        private Label lblEmpDetails;
        private Button cmdEmpNoSearch;
        /// <summary>
        /// optWefAm and optWefPm are declared as a pair with no third option. They sit beside
        /// dtpWefDate, which holds a date only.
        /// </summary>
        private RadioButton optWefAm;
        private RadioButton optWefPm;
        private TextBox txtLeaveInCredit;
        private Label label11;
        private CheckBox chkAuto;
        private TabPage tabPage6;
        private Button btnRemoveFromRoll;
        private Button btnClose6;
        private GroupBox groupBox26;
        private TextBox txtRemarks6;
        private Label label23;
        private DateTimePicker dtpAvailedDate;
        private Label label39;
        private GroupBox groupBox25;
        /// <summary>
        /// optAvailedAm and optAvailedPm repeat the same two-option pattern for dtpAvailedDate.
        /// </summary>
        private RadioButton optAvailedAm;
        private RadioButton optAvailedPm;
        private Button btnClose;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripTextBox toolStripTextBox2;
        private Label lblHelp6;
        private Label lblRequestDetails;
        private Label lblBaseFrom;
        private Button btnClear;
        private Button btnHelp;
        private TableLayoutPanel tabMain;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label7;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// optTermination and optResignation form another two-option pair, declared beside
        /// lblEmpStatus.
        /// </summary>
        private RadioButton optTermination;
        private RadioButton optResignation;
        private Label lblEmpStatus;
        private TabPage tabPage7;
        private TableLayoutPanel tabMain7;
        private DataGridView g7;
        private Label label8;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label29;
        private Label label30;
        /// <summary>
        /// dtpFrom7 and dtpTo7 are separate pickers. Together with cmbStatus7 and btnSearch7 they
        /// make up the suffix 7 input group.
        /// </summary>
        private DateTimePicker dtpFrom7;
        private Label lblDate;
        private ComboBox cmbStatus7;
        private DateTimePicker dtpTo7;
        private Button btnSearch7;

        /// <summary>
        /// Follows the standard disposing pattern. An explicit Dispose call passes true, and the
        /// finalizer path passes false. Only the true path touches the managed container. The base
        /// call runs on both paths.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Both conditions must hold. Managed objects must not be touched when disposing is
            // false, and the null check skips the container when none was created.
            if (disposing && components != null) {
                components.Dispose();
            }
            // Runs even when components is null or disposing is false, so the Form base still
            // releases its window handle and child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// g1R and g1C are plain ints that start at the default 0.
        /// </summary>
        private int g1R;
        private int g1C;
        /// <summary>
        /// termination is a string field with no initializer, so it starts as null rather than an
        /// empty string.
        /// </summary>
        private string termination;
        /// <summary>
        /// pageNumber starts at 1 rather than the default 0, so any read made before code changes
        /// it sees 1.
        /// </summary>
        private int pageNumber = 1;
        private ToolStripProgressBar mainPgbar;
        /// <summary>
        /// sr is set explicitly to 0, the same value an int field already gets by default. sl7 on
        /// the next line takes that default without an initializer.
        /// </summary>
        private int sr = 0;
        private int sl7;
        /// <summary>
        /// formLoaded is set explicitly to false. entryNoSearchActive, askB4SavingHr and
        /// listViewActive default to false as well, so every bool flag here starts off until code
        /// sets it.
        /// </summary>
        private bool formLoaded = false;
        private bool entryNoSearchActive;
        private bool askB4SavingHr;
        private bool listViewActive;
    }
}
