/*
 * Holds the field side of a Windows Forms booking form. It declares the controls it places on the
 * form, two runs of consecutive integer constants, three SQL command fields and a few flags and
 * counters. It also overrides Dispose so that the designer's component container is released along
 * with the form. No method here reads or writes the constants, flags or command fields.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Threading;

namespace Welsaren
{
    public partial class AdvanceBookingBulk : Form
    {
        /// <summary>
        /// Ten constants numbered 0 through 9 with no gaps, so each name maps to a distinct small
        /// integer; adding one in the middle would shift no others only if it takes the next free
        /// value.
        /// </summary>
        const int tn = 0;
        const int pn = 1;
        const int ph = 2;
        const int pt = 3;
        const int ag = 4;
        const int tm = 5;
        const int wt = 6;
        const int fe = 7;
        const int pd = 8;
        const int rk = 9;

        /// <summary>
        /// A second run from 10 through 19 continues where the first stops, so no value in this
        /// block collides with one in the block above.
        /// </summary>
        const int tih = 10;
        const int pih = 11;
        const int cdh = 12;
        const int drh = 13;
        const int crh = 14;
        const int fsh = 15;
        const int pLh = 16;
        const int tph = 17;
        const int emh = 18;
        const int fh = 19;

        /// <summary>
        /// Container that Dispose releases; it stays null unless something assigns it, which is why
        /// Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbDoctor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPatientNo;
        private System.Windows.Forms.TextBox txtMrNo;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblConsultFee;
        private System.Windows.Forms.DateTimePicker dtpVisitDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnRemove;        
        private System.Windows.Forms.TextBox txtTokenNo;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblBookingMsg;
        private System.Windows.Forms.TextBox txtPhoneNo;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.CheckBox chkPaid;
        private System.Windows.Forms.TextBox txtFee;
        private System.Windows.Forms.Label lblFee;
        /// <summary>
        /// Grid control named g1; g1R below is a separate int field, and nothing here ties the two
        /// together.
        /// </summary>
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.TextBox txtPatient;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAge;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dtpBookingTime;
        private System.Windows.Forms.DateTimePicker dtpBookingDate;
        private System.Windows.Forms.Label lblConsultingFee;
        private System.Windows.Forms.Label lblValidDays;
        private System.Windows.Forms.Label lblOPsIn;
        private System.Windows.Forms.Label lblValidVisits;
        private System.Windows.Forms.Label lblValiFor;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.Label lblReDays;
        private System.Windows.Forms.Label lblReValidDays;
        private System.Windows.Forms.Label lblReOPsIn;
        private System.Windows.Forms.Label lblReValidVisits;
        private System.Windows.Forms.Label lblValidFor1;
        private System.Windows.Forms.Label lblReConsultingFee;
        private System.Windows.Forms.Label lblReconsultFee;
        private System.Windows.Forms.Label lblOpDays;
        private System.Windows.Forms.Button btnPrevOp;
        private System.Windows.Forms.TextBox txtHeading;
        private System.Windows.Forms.CheckBox chkShowFull;
        private System.Windows.Forms.Button btnPrintPdf;
        private System.Windows.Forms.Button btnNewRegn;
        private System.Windows.Forms.Button btnNotBooked;
         
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button btnEdit;
        
        private TextBox txtTempr;
        private TextBox txtWeight;
        private Label label6;
        private Label label7;
        private Button btnEnableOk;
        private Button btnShowPendingList;
        TabControl tabControl1;
        private TabPage tabPage1;
        private TableLayoutPanel tabMain;
        private TabPage tabPage2;
        private Panel panel1;
        private Label lblHelp;
        private Label label8;
        private DataGridView g9;
        private TableLayoutPanel tabMain9;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lblPatient;
        private TextBox txtPhoneNo9;
        private Label label14;
        private TextBox txtPatient9;
        private Label label22;
        private TextBox txtAddress9;
        private TableLayoutPanel tableLayoutPanel8;
        private NumericUpDown nudAgeTo9;
        private NumericUpDown nudAgeFrom9;
        private CheckBox chkMale9;
        private CheckBox chkFemale9;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label11;
        private Button btnSearch9;
        private TabPage tabPage3;
        private DateTimePicker dtpAgeTo;
        private DateTimePicker dtpAgeFrom;
        private Button button2;
        private Label label9;
        private Button btnSearch;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.Timer timer1;
        private RadioButton optStart9;
        private RadioButton optMiddle9;
        private Label lblConsulted;
        private Label label12;
        private ComboBox cmbPlace9;
        private Button btnX;
        private System.Drawing.Printing.PrintDocument winPrintBill2;
        private System.Windows.Forms.PrintPreviewDialog printPreviewBill;
        private Button btnWinPrintBill2;
        private CheckBox chkPrintPreview;

        /// <summary>
        /// Three separate SqlCommand fields; none is created or disposed in this code, so whatever
        /// builds them also owns their lifetime.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        private SqlCommand cmdT;
        /// <summary>
        /// Plain int field, so it starts at 0 until assigned.
        /// </summary>
        private int g1R;
        /// <summary>
        /// Progress bar reference held as a field; it is not created here, so it is null until
        /// something assigns it.
        /// </summary>
        private ToolStripProgressBar mainPgbar;

        /// <summary>
        /// Starts false on every new instance; C# would default it to false anyway, so the
        /// initializer only makes the starting state explicit.
        /// </summary>
        bool formLoaded = false;
        bool patientNoLeaveActive = false;
        /// <summary>
        /// Counter that starts at 0 for each new form instance.
        /// </summary>
        int bookingBulkRows = 0;
        /// <summary>
        /// Starts false, like the other flags, until code elsewhere sets it.
        /// </summary>
        bool askB4SavingHp = false;
        bool enterPressedInPatientNo = false;

        /// <summary>
        /// Follows the standard dispose pattern: disposing is true when called through Dispose()
        /// and false when called from a finalizer.
        /// </summary>
        protected override void Dispose (bool disposing) 
        {
            // Managed components are released only on the explicit path, because during
            // finalization they may already have been collected. The null check covers the case
            // where no container was ever created.
            if (disposing && components != null) 
            {
                components.Dispose ();
            }
            // Runs whatever disposing is, so the base Form always gets to release its own
            // resources; skipping it would leave those to the finalizer.
            base.Dispose(disposing);
        }
    }
}
